/*
 * Shares sequencing state among the children of one parent job. It hands out a 1-based result
 * index under a lock and keeps a running result total. GetTotal returns null until enough
 * AddToTotal calls with incrementDoneCounter true have come in to match _totalJobs. From then on
 * it returns the accumulated sum.
 */
namespace Obvilix.Core.Plugins.Base.Services.Scheduler
{
    internal abstract class ParentJobBase
    {
        #region Sequencing Control

        private int _totalResults;
        private bool _totalReady;
        private readonly object _indexLock = new object();
        private readonly object _totalLock = new object();
        private int _currentIndex = 1;

        // Counting children that are done reporting lets Total become final
        // only after every enqueued child has reported.
        private int _totalChildrenDoneReporting;

        protected int _totalJobs;

        public int GetCurrentResultSequenceIndex()
        {
            lock (_indexLock)
            {
                // The first call returns 1, the next 2, and so on; the lock keeps two concurrent
                // children from getting the same index.
                var ret = _currentIndex;
                _currentIndex++;
                return ret;
            }
        }

        public int? GetTotal()
        {
            return !_totalReady ? null : _totalResults;
        }

        public void AddToTotal(int numResults, bool incrementDoneCounter = false)
        {
            lock (_totalLock)
            {
                _totalResults += numResults;
                if (incrementDoneCounter)
                {
                    _totalChildrenDoneReporting++;
                    // With _totalJobs at 3, the third done call sets the flag. A done call that
                    // reports zero results still counts as a finished child.
                    if (_totalChildrenDoneReporting == _totalJobs)
                        _totalReady = true;
                }
            }
        }

        #endregion
    }
}
