/*
 * One audit log entry, holding the plugin, title, message, numeric error code and user, plus an id
 * and creation time.
 */
using System;

namespace Obvilix.Core.ManagementServer.Dto
{
    public class AuditEntryDto
    {
        public string Plugin { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public int ErrorCode { get; set; }
        public string User { get; set; }
        public int Id { get; set; }
        public DateTime Created { get; set; }
    }
}
