/*
 * Values for the OpenClientMode attribute that the open and import command beans carry.
 */
namespace Dorrinex.Business.HaufeIntegration.CommandBeans
{
    public enum ClientMode
    {
        Open,
        OpenOrCreate,
        CreateNew,
    }
}
