/*
 * Holds four facts about the folder list's selection and tells listeners each time one of them is
 * set. Every event passes this object itself, so a handler can read all four current values, not
 * only the one that just changed.
 */
namespace SharedCS.Locations
{
    /// <summary>
    /// Carries the folder list's selection state to its subscribers: each notification stores its
    /// value and raises LocationsStateChanged.
    /// </summary>
    public class LocationsStateNotificationDelegate
    {
        public delegate void LocationsStateChangedHandler(LocationsStateNotificationDelegate state);

        public event LocationsStateChangedHandler LocationsStateChanged;

        public int SelectionSize { get; private set; }
        public int NumIncludedLocations { get; private set; }
        public bool SinglePathSelectedExists { get; private set; }
        public bool SinglePathSelectedIsRootPathWithSubfolders { get; private set; }

        public void NotifySelectionSizeChange(int selectionSize)
        {
            SelectionSize = selectionSize;
            // The event fires even when the new value equals the old one, so handlers can run
            // repeatedly for an unchanged state.
            Notify();
        }

        public void NotifyNumIncludedLocationsChanged(int numLocations)
        {
            NumIncludedLocations = numLocations;
            Notify();
        }

        public void NotifyThatASinglePathIsSelectedWhichExistsOnTheFileSystem(bool exists)
        {
            SinglePathSelectedExists = exists;
            Notify();
        }

        public void NotifyThatASinglePathIsSelectedWhichIsRootPathWithSubfolders(bool isRootWithSubfolders)
        {
            SinglePathSelectedIsRootPathWithSubfolders = isRootWithSubfolders;
            Notify();
        }

        private void Notify()
        {
            // With no subscriber, the value is still stored and nothing is raised.
            if (null != LocationsStateChanged)
            {
                LocationsStateChanged(this);
            }
        }
    }
}
