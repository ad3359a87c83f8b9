/*
 * Integer ids reported in trace events and command results, grouped by range: 0 for success, 1000
 * for internal errors, the 2000s for input, output and data, and the 3000s for client and project
 * operations.
 */
namespace Dorrinex.Business.HaufeIntegration.CommandBeans
{
    public static class EventIds
    {
        public const int Success = 0;
        public const int InternalError = 1000;
        public const int InputNotFound = 2000;
        public const int ReadInputFailed = 2001;
        public const int WriteOutputFailed = 2002;
        public const int InvalidData = 2003;
        public const int CreateClientFailed = 3000;
        public const int LoadClientFailed = 3001;
        public const int CreateProjectFailed = 3006;
        public const int LoadProjectFailed = 3007;
        public const int ImportProjectNotSupported = 3008;
    }
}
