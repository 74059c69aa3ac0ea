using System;


namespace SolriVo.Host64.Services.LoggingService.InfraLogWriter
{
    /// <summary>
    /// Provides information who generated the entry that should be logged.
    /// Type has to be flags so multiple values are possible.
    /// </summary>
    [Flags]
    public enum Category : uint
    {
        /// <summary>
        /// State changes of devices or requests of state changes
        /// </summary>
        StateChange = 0x00000001,
        /// <summary>
        /// runtime Parameter changes and parameter system info
        /// </summary>
        Parameter = 0x00000002,
        /// <summary>
        /// Calls of methods or their return
        /// Warning: In case you want to log the stack you have to use Severity.Fatal
        /// </summary>
        MethodInvocation = 0x00000004,
        /// <summary>
        /// Synchronisation primitives, bufferproblems, queues i.g.
        /// </summary>
        Synchronization = 0x00000010,
        /// <summary>
        /// Registering for events, callbacks, i.g.
        /// </summary>
        Notification = 0x00000020,
        /// <summary>
        /// Startup activities ( e.g. write static system data)
        /// </summary>
        Startup = 0x00000080,
        /// <summary>
        /// Configuration values, xml or within devices
        /// </summary>
        Configuration = 0x00000100,
        /// <summary>
        /// Communications activities on devices or with users
        /// </summary>
        Communication = 0x00000200,
        /// <summary>
        /// Hardware lifetime activities (switches, ...)
        /// </summary>
        Hardware = 0x00000400,
        /// <summary>
        /// internal error detected, please log Exceptions too
        /// </summary>
        InternalError = 0x00001000,
        /// <summary>
        /// Every decision should be logged (if statements), so errors can be detected more easy
        /// </summary>
        DecisionPoint = 0x00002000,
        /// <summary>
        /// Locking or perfomance audits (cycle times, bottlenecks)
        /// </summary>
        Service = 0x00200000,
        /// <summary>
        /// Description of this category is up to the client software
        /// </summary>
        Developer1 = 0x01000000,
        /// <summary>
        /// Description of this category is up to the client software
        /// </summary>
        Developer2 = 0x02000000,
        /// <summary>
        /// Description of this category is up to the client software
        /// </summary>
        Developer3 = 0x04000000,
        /// <summary>
        /// Description of this category is up to the client software
        /// </summary>
        Developer4 = 0x08000000,
        /// <summary>
        /// Description of this category is up to the client software
        /// </summary>
        Developer5 = 0x10000000,
        /// <summary>
        /// Description of this category is up to the client software
        /// </summary>
        Developer6 = 0x20000000,
        /// <summary>
        /// Description of this category is up to the client software
        /// </summary>
        Developer7 = 0x40000000,
        /// <summary>
        /// Description of this category is up to the client software
        /// </summary>
        Developer8 = 0x80000000,
        /// <summary>
        /// This category is used for searching or storing all values in persitent memory
        /// </summary>
        All = 0xFFFFFFFF,
    }
}
