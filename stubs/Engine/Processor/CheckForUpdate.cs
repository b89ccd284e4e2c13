// Stand-in for the update check: the release server it asks is not here, so it never finds an update and has
// nothing to offer.
namespace EvviRex.scenProc.Processor
{
    public class CheckForUpdate
    {
        /// <summary>
        /// Looks for a newer release (unstable ones too when asked) and offers it; here none is ever found.
        /// </summary>
        public void Perform(bool unstable)
        {
        }
    }
}
