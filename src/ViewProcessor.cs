using System;
using Com.HP.App.HPToolkit;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// Serves the views' strings. A program registers one on each ClientDevice under
    /// "ViewProcessor", and the processors fetch their strings through its StringFactory.
    /// </summary>
    public class ViewProcessor
    {
        private StringFactory _stringFactory;

        public ViewProcessor(StringFactory stringFactory)
        {
            _stringFactory = stringFactory;
        }

        public StringFactory StringFactory
        {
            get { return _stringFactory; }
        }
    }
}
