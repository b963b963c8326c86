/*
 * Presenter that, on each update event, copies the model's add-folder menu enablement to the view;
 * the Model prefix separates the two same-named interfaces.
 */
using QuickScanUtility.View;

namespace QuickScanUtility.Presenter
{
    public class MenuState
    {
        private IMenuState _view;
        private Model.IMenuState _model;

        public MenuState(IMenuState view, Model.IMenuState model)
        {
            this._view = view;
            this._model = model;
        }

        public void OnReceiveUpdateEvent()
        {
            _view.SetMenuAddFolderOptionsEnabled(_model.MenuAddFolderStateEnabled);
        }
    }
}
