// Stand-in for the product's error handling framework (BrariVan.Framework.ErrorHandling): error
// codes whose default message comes from a DefaultErrorMessageAttribute on the static field that
// holds the code, and the base exception that fills that message from its parameters.
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>
    /// The default message of the error code held by the static field it is put on; {0}, {1}, ...
    /// are filled from the exception's parameters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DefaultErrorMessageAttribute : Attribute
    {
        public DefaultErrorMessageAttribute(string message)
        {
            this.Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>
    /// An error code: a unique string; its default message is read from the attribute of the
    /// public static field that holds this instance.
    /// </summary>
    [Serializable]
    public class ErrorCode
    {
        public static readonly ErrorCode ComponentInitializationError = new ErrorCode("Framework.Component.001");

        private readonly string _code;

        protected ErrorCode(string code)
        {
            _code = code;
        }

        public string Code
        {
            get { return _code; }
        }

        /// <summary>
        /// The DefaultErrorMessageAttribute text of the field holding this code, or null.
        /// </summary>
        public string DefaultMessage
        {
            get
            {
                for (Type type = this.GetType(); type != null; type = type.BaseType)
                {
                    foreach (FieldInfo codeField in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (ReferenceEquals(codeField.GetValue(null), this))
                        {
                            DefaultErrorMessageAttribute attribute = (DefaultErrorMessageAttribute)Attribute.GetCustomAttribute(codeField, typeof(DefaultErrorMessageAttribute));
                            return attribute == null ? null : attribute.Message;
                        }
                    }
                }
                return null;
            }
        }

        public override string ToString()
        {
            return _code;
        }
    }

    /// <summary>
    /// The product's base exception: an error code, its parameters, and the message made from the
    /// code's default message filled with the parameters.
    /// </summary>
    [Serializable]
    public class BaseException : Exception
    {
        private readonly ErrorCode _errorCode;
        private readonly object[] _parameters;

        public BaseException()
        {
        }

        public BaseException(ErrorCode code, params object[] parameters)
            : base(FormatMessage(code, parameters))
        {
            _errorCode = code;
            _parameters = parameters;
        }

        public BaseException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(FormatMessage(code, parameters), wrappedException)
        {
            _errorCode = code;
            _parameters = parameters;
        }

        public BaseException(Exception wrappedException)
            : base(wrappedException == null ? null : wrappedException.Message, wrappedException)
        {
        }

        protected BaseException(SerializationInfo info, StreamingContext context)
        {
        }

        public ErrorCode ErrorCode
        {
            get { return _errorCode; }
        }

        public object[] Parameters
        {
            get { return _parameters; }
        }

        private static string FormatMessage(ErrorCode code, object[] parameters)
        {
            if (code == null)
            {
                return null;
            }
            string message = code.DefaultMessage;
            if (message == null)
            {
                return code.Code;
            }
            return parameters == null || parameters.Length == 0 ? message : string.Format(message, parameters);
        }
    }
}
