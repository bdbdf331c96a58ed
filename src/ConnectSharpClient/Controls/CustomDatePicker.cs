/*
 * A DatePicker that exposes a command for closing its drop-down, so a template can bind a button
 * to it.
 */
using System.Windows.Controls;
using System.Windows;

namespace ConnectSharpClient.Controls
{
    public class CustomDatePicker : DatePicker
    {

        #region - Private Members -

        private RelayCommand _close;

        #endregion - Private Members -

        #region - Public Members -

        public System.Windows.Input.ICommand CloseCommand
        {
            get
            {
                // The command is created on first read, and the same instance is returned after
                // that.
                if (this._close == null)
                {
                    this._close = new RelayCommand(this.OnClose);
                }
                return this._close;
            }
        }
        #endregion - Public Members -

        //close the dropdownwindow
        private void OnClose(object obj)
        {
            this.IsDropDownOpen = false;
        }

    }


}
