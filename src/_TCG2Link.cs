/*
 * Declares a late-bound COM dispatch interface through which COM clients call data-retrieval
 * operations and a version query. Each retrieval takes a URL, scope, credentials and proxy
 * settings, and returns a two-dimensional string table.
 */
using System;
using System.Runtime.InteropServices;

namespace TC_G2Link
{
    /// <summary>
    /// The fixed GUID is the interface's COM identity, so changing it breaks clients registered
    /// against it.
    /// </summary>
    [Guid("B143675B-8CFD-4e53-9226-230F0D704578")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _TCG2Link
    {
        /// <summary>
        /// Late-bound callers invoke these DispId numbers, so keep each one unique and unchanged.
        /// </summary>
        [DispId(1)]
        String[,] GetAttendanceCodes(String url, String scope, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout);
        [DispId(2)]
        String[,] GetBasicStudentDetails(String url, String scope, String mode, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout);
        [DispId(3)]
        String[,] GetStudentAddressDetails(String url, String scope, String mode, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout);
        [DispId(4)]
        String[,] GetParentContactDetails(String url, String scope, String mode, String g2UserName, String g2Password, int ContactFlag, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout);
        [DispId(5)]
        String[,] GetStaffPhoneDetails(String url, String scope, String mode, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout);
        [DispId(6)]
        String[,] GetStaffAddressDetails(String url, String scope, String mode, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout);
        /// <summary>
        /// The interface takes dates and codes as plain strings and enforces no format on them.
        /// </summary>
        [DispId(7)]
        String[,] GetAbsentStudents(String url, String scope, String codes, String startdate, String enddate, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout);
        [DispId(8)]
        String GetDllVersion();
    }
}
