// Stand-in for the rest of the DMS interop assembly's application-events plumbing, which
// 008_DMSAPI's IDMSApplicationEvents_EventProvider needs. The project handles no DMS application
// event, so the event interface declares none and no sink is ever advised.
namespace DMSAPI
{
    public interface IDMSApplicationEvents_Event
    {
    }

    internal sealed partial class IDMSApplicationEvents_EventProvider
    {
        /// <summary>
        /// Drops the connection point; Dispose calls it.
        /// </summary>
#pragma warning disable 0465 // the interop assembly's provider calls a Finalize of its own
        public void Finalize()
        {
            lock (this)
            {
                m_aEventSinkHelpers = null;
                m_ConnectionPoint = null;
                m_ConnectionPointContainer = null;
            }
        }
#pragma warning restore 0465
    }
}
