/*
 * Data object for one build event, holding its link, status, id, type, message, app and version
 * name.
 */
using System;
using SyraBex.Core.Domain;

namespace SyraBex.Core.Domain.Log
{
    public class LogBuildAppCenter : BaseDomain
    {
        public string BuildLink { get; set; }
        public string BuildStatus { get; set; }

        public int BuildId { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public string App { get; set; }
        public string VersionName { get; set; }
    }
}
