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
        public void InitEvent(nsAStringBase type, bool canBubble, bool cancelable)
        {
        }
    }

    public class DomEventTarget
    {
        private readonly GeckoNode m_Node;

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
        public DomEventArgs()
        {
            DomEvent = new nsIDOMEvent();
        }

        public nsIDOMEvent DomEvent { get; private set; }
    }

    public class DomMouseEventArgs : DomEventArgs
    {
        internal DomMouseEventArgs(DomEventTarget target)
        {
            Target = target;
        }

        public DomEventTarget Target { get; private set; }
    }

    public class GeckoCreateWindowEventArgs : CancelEventArgs
    {
        internal GeckoCreateWindowEventArgs(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; private set; }
    }

    public class GeckoCreateWindow2EventArgs : CancelEventArgs
    {
    }

    public class GeckoProgressEventArgs : EventArgs
    {
        internal GeckoProgressEventArgs(long current, long maximum)
        {
            CurrentProgress = current;
            MaximumProgress = maximum;
        }

        public long CurrentProgress { get; private set; }
        public long MaximumProgress { get; private set; }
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
    public class GeckoNavigatingEventArgs : CancelEventArgs
    {
    }
}

namespace Gecko.Interop
{
}
