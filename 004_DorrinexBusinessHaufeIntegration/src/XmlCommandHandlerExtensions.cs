/*
 * Turns a command-handler exception into a failed CommandResult. Its event id comes from the
 * EventIds table and its message is the exception's ToString text.
 */
using Dorrinex.Business.HaufeIntegration.CommandBeans;
using Dorrinex.Framework.Base.Commands;

namespace Dorrinex.Business.HaufeIntegration
{
    public static class XmlCommandHandlerExtensions
    {
        private static int ToCommandLogEventId(XmlCommandHandlerErrorCode errorCode)
        {
            // Only three error codes have their own id, and any other code maps to InternalError
            // (1000).
            switch (errorCode)
            {
                case XmlCommandHandlerErrorCode.InputNotFound:
                    return EventIds.InputNotFound;
                case XmlCommandHandlerErrorCode.ReadInputFailed:
                    return EventIds.ReadInputFailed;
                case XmlCommandHandlerErrorCode.WriteOutputFailed:
                    return EventIds.WriteOutputFailed;
                default:
                    return EventIds.InternalError;
            }
        }

        public static CommandResult ToCommandResult(this XmlCommandHandlerException exception)
        {
            CommandResult result = new CommandResult();

            result.Success = false;
            result.EventId = ToCommandLogEventId(exception.ErrorCode);
            result.Message = exception.ToString();

            return result;
        }
    }
}
