/*
 * Receives progress text from running work through its single method.
 */
namespace ValbeVan
{
    public interface IWaiter
    {
        void SetProgress(string progress );
    }
}
