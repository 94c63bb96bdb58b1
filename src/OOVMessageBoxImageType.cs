using System;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// The status icon an OOVMessageBox shows beside its message; None shows the message centred
    /// without one.
    /// </summary>
    public enum OOVMessageBoxImageType
    {
        None,
        NotAllowed,
        Error,
        Warning,
        Information,
        Question
    }
}
