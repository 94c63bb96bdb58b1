using System;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// The button sets an OOVMessageBox can show.
    /// </summary>
    public enum OOVMessageBoxButtons
    {
        Ok,
        OkCancel,
        YesNo
    }
}
