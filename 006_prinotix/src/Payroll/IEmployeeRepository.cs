/*
 * Contract for storing employees and recording their clock-in and clock-out events, with hour
 * status and lookups available either from an Employee object or from an integer id.
 */
using System;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace Payroll
{
    public interface IEmployeeRepository
    {
        void AddEmployee(Employee employee);
        JobReport QueryByKind(EntryKind kind);
        Employee GetEmployeeById(int id);
        JobHoursReport GetStatus(Employee employee);
        /// <summary>
        /// Id-based counterpart of GetStatus, for callers that hold only the employee id.
        /// </summary>
        JobHoursReport GetStatusById(int id);
        void RemoveEmployee(Employee employee);
        /// <summary>
        /// The time may be null, and dueToLocation is false when a caller leaves it out.
        /// </summary>
        void ClockIn(Employee employee, System.Nullable<System.DateTime> time, System.Boolean dueToLocation = default(System.Boolean));
        void ClockOut(Employee employee, System.Nullable<System.DateTime> time, System.Boolean dueToLocation = default(System.Boolean));
        void ResetEmployee(Employee employee);
        void Refresh();
    }
}
