/*
 * Builds on first use a list of indicator descriptions, one per .dll in the Indicators subfolder
 * of the given folder. A file whose IndicatorParameters constructor throws is logged and skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ForexTesterSoftware.Lib;

namespace FT2toFT3SettingsConverter
{
    public class IndicatorWorker
    {
        readonly string _forexTesterFolder;
        List<IndicatorParameters> _indicatorsList;
        public IndicatorWorker(string forexTesterFolder)
        {
            _forexTesterFolder = forexTesterFolder;
        }

        public List<IndicatorParameters> IndicatorsList
        {
            get
            {
                // An empty list counts as not loaded, so with no loadable indicators every get
                // rescans the folder.
                if (_indicatorsList == null || _indicatorsList.Count == 0)
                {
                    LoadIndicatorList();
                }
                return _indicatorsList;
            }
        }

        void LoadIndicatorList()
        {
            _indicatorsList = new List<IndicatorParameters>();
            // A null or empty folder, or a missing Indicators directory, leaves an empty list
            // rather than null.
            if (string.IsNullOrEmpty(_forexTesterFolder)) return;

            var directoryPath = Path.Combine(_forexTesterFolder, "Indicators");
            if (Directory.Exists(directoryPath))
            {
                string[] fileArray = Directory.GetFiles(directoryPath, "*.dll");
                foreach (var filePath in fileArray)
                {
                    try
                    {
                        _indicatorsList.Add(new IndicatorParameters(filePath));
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Log("Could not load " + filePath + " indicator file", LogMessageType.Error);
                        Logger.Instance.LogException(ex, "");
                    }
                }
            }
        }
    }
}
