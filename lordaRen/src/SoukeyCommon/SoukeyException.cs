/*
 * An application exception that carries only a message, handed unchanged to Exception.
 */
using System;

namespace SoukeyCommon
{
    /// <summary>
    /// 应用程序异常
    /// </summary>
    public class SoukeyException : Exception
    {
        public SoukeyException(string message) : base(message)
        {
        }
    }
}
