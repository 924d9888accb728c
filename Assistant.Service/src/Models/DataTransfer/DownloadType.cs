/*
 * Two serializable download modes, valued 0 for All and 1 for Increment.
 */
using System;

namespace Assistant.Service.Models.DataTransfer
{
    [Serializable]
    public enum DownloadType
    {
        All = 0,
        Increment = 1
    }
}
