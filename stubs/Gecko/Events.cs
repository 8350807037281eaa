// Stand-in for the GeckoFx browser engine: event arguments and DOM events. No script runs, so an
// event that the program dispatches is accepted and goes no further.
using System;
using System.ComponentModel;

namespace Gecko
{
    public class nsAStringBase
    {
        protected string m_Value;

        public override string ToString()
        {
            return m_Value;
        }
    }

    public class nsAString : nsAStringBase
    {
        public nsAString(string value)
        {
            m_Value = value;
        }
    }

    public class nsIDOMEvent
    {
        /// <summary>
        /// The type and both flags are dropped here. In GeckoFx, InitEvent sets them on the DOM
        /// event before it is dispatched.
        /// </summary>
        public void InitEvent(nsAStringBase type, bool canBubble, bool cancelable)
        {
        }
    }

    public class DomEventTarget
    {
        private GeckoNode m_Node;

        internal DomEventTarget(GeckoNode node)
        {
            m_Node = node;
        }

        public GeckoHtmlElement CastToGeckoElement()
        {
            return m_Node as GeckoHtmlElement;
        }

        public bool DispatchEvent(DomEventArgs e)
        {
            return true;
        }
    }

    public class DomEventArgs : EventArgs
    {
        private nsIDOMEvent m_DomEvent;

        public DomEventArgs()
        {
            m_DomEvent = new nsIDOMEvent();
        }

        public nsIDOMEvent DomEvent { get { return m_DomEvent; } }
    }

    public class DomMouseEventArgs : DomEventArgs
    {
        private DomEventTarget m_Target;

        internal DomMouseEventArgs(DomEventTarget target)
        {
            m_Target = target;
        }

        public DomEventTarget Target { get { return m_Target; } }
    }

    public class GeckoCreateWindowEventArgs : CancelEventArgs
    {
        private string m_Uri;

        internal GeckoCreateWindowEventArgs(string uri)
        {
            m_Uri = uri;
        }

        public string Uri { get { return m_Uri; } }
    }

    public class GeckoCreateWindow2EventArgs : CancelEventArgs
    {
    }

    public class GeckoProgressEventArgs : EventArgs
    {
        private long m_CurrentProgress;
        private long m_MaximumProgress;

        internal GeckoProgressEventArgs(long current, long maximum)
        {
            m_CurrentProgress = current;
            m_MaximumProgress = maximum;
        }

        public long CurrentProgress { get { return m_CurrentProgress; } }
        public long MaximumProgress { get { return m_MaximumProgress; } }
    }

    public class GeckoDocumentCompletedEventArgs : EventArgs
    {
    }

    public class LauncherDialogEvent : EventArgs
    {
    }
}

namespace Gecko.Events
{
    /// <summary>
    /// Unlike GeckoFx's GeckoNavigatingEventArgs, this one carries no Uri, so a handler cannot tell
    /// which address is about to load.
    /// </summary>
    public class GeckoNavigatingEventArgs : CancelEventArgs
    {
    }
}

namespace Gecko.Interop
{
}
