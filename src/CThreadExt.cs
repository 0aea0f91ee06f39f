/*
 * Groups a thread with an id, a name, a ManualResetEvent and a state value that starts as
 * Unstarted.
 */
using System.Threading;



namespace Inspect_Model
{
    public  class CThreadExt
    {
        public int nId { get; set; }
        public Thread cThread { get; set; }
        public string sName { get; set; }
        public ManualResetEvent cManualResetEvent { get; set; }
        public ThreadState eState { get; set; } = ThreadState.Unstarted;

    }
}
