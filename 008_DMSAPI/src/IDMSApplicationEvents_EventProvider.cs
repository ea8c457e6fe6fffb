/*
 * Holds a COM object's connection point container for event sinks: the constructor stores the
 * container, Init looks up one connection point by interface ID and creates the sink helper list,
 * and Dispose runs the finalization logic directly.
 */
namespace DMSAPI {
    internal sealed partial class IDMSApplicationEvents_EventProvider : IDMSApplicationEvents_Event, System.IDisposable {
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Interface ID of the event interface whose connection point is requested, given as
            // its 16 raw bytes.
            System.Guid guid = new System.Guid(new byte[] {
                43,
                188,
                137,
                186,
                132,
                156,
                160,
                73,
                178,
                24,
                89,
                186,
                120,
                72,
                85,
                26
            });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The cast throws InvalidCastException unless rcw implements IConnectionPointContainer;
        /// Init is not called here.
        /// </summary>
        public IDMSApplicationEvents_EventProvider(object rcw) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) rcw;
        }

        /// <summary>
        /// Suppressing finalization after calling Finalize stops the same cleanup from running
        /// again on the finalizer thread.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
