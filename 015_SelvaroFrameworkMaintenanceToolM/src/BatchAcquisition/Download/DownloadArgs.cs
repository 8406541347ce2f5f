/*
 * Bundles the inputs for one batch download. These are the unit addresses and item kinds to fetch,
 * the start time handed to every downloader, and the base folder under which each item gets its
 * own subfolder.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.BatchAcquisition.Download
{
    class DownloadArgs
    {
        public IEnumerable<int> TargetAddresses { get; set; }

        public IEnumerable<eFunctions> TargetItems { get; set; }

        public DateTime StartDateTime { get; set; }

        public string OutputDirBase { get; set; }

        public DownloadArgs(IEnumerable<int> adrs, IEnumerable<eFunctions> items, DateTime dt, string outDirBase)
        {
            TargetAddresses = adrs;
            StartDateTime = dt;
            OutputDirBase = outDirBase;
            TargetItems = items;
        }

        /// <summary>
        /// Checks membership by scanning TargetItems one element at a time. A null TargetItems
        /// makes Contains throw.
        /// </summary>
        public bool IsTarget(eFunctions item)
        {
            return TargetItems.Contains(item);
        }
    }
}
