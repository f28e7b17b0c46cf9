/*
 * Data object for one deploy event; ReleaseId is nullable, so a record can exist without a release
 * number.
 */
using System;
using SyraBex.Core.Domain;

namespace SyraBex.Core.Domain.Log
{
    public class LogDeployAppCenter : BaseDomain
    {
        public int? ReleaseId { get; set; }
        public string DeployStatus { get; set; }

        public string Type { get; set; }
        public string Message { get; set; }
        public string App { get; set; }
        public string VersionName { get; set; }
    }
}
