using System;

namespace Dorrinex.Framework.Base.Commands
{
    public enum XmlCommandHandlerErrorCode
    {
        InputNotFound,
        ReadInputFailed,
        WriteOutputFailed,
    }

    public class XmlCommandHandlerException : Exception
    {
        public XmlCommandHandlerException(XmlCommandHandlerErrorCode errorCode, string message)
            : base(message)
        {
            // ErrorCode names the failed step, so callers can branch on it without reading the
            // message text.
            ErrorCode = errorCode;
        }

        public XmlCommandHandlerErrorCode ErrorCode { get; private set; }
    }

    public class CommandResult
    {
        public bool Success { get; set; }
        public int EventId { get; set; }
        public string Message { get; set; }
    }
}
