/*
 * Presenter that starts a scan by passing the view the location model's current cached location
 * list whenever OnStartScan is called.
 */
using QuickScanUtility.View;
using SharedCS;
using SharedCS.Locations.Model;

namespace QuickScanUtility.Presenter
{
    public class ParameterisedScan
    {
        private IParameterisedScan _view;
        private ILocations _locationsModel;

        public ParameterisedScan(IParameterisedScan view, ILocations locationsModel)
        {
            this._view = view;
            this._locationsModel = locationsModel;
        }

        public void OnStartScan()
        {
            _view.StartScan(_locationsModel.CachedLocations);
        }
    }
}
