/*
 * Plain settings object holding a client's code, name, version, URL and message as strings, with
 * no serialization attributes.
 */
using System;

namespace Assistant.ScanOrder.Models
{
    public class ClientVersions
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string URL { get; set; }
        public string Message { get; set; }
    }
}
