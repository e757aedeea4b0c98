/*
 * Wraps a set of JSON web lookups in a COM-visible class. Each Get method appends its own path and
 * query to the caller's base url and passes it to Read, which sends one authenticated GET and
 * parses the body as a two-dimensional string table. No state is kept between calls.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace TC_G2Link
{
    /// <summary>
    /// With no class interface generated, COM clients reach these members only through the
    /// _TCG2Link interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class TCG2Link : _TCG2Link
    {
        public String[,] GetAttendanceCodes(String url, String scope, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout) => Read($"{url}/AttendanceCodes?scope={scope}", g2UserName, g2Password, proxy_address, proxy_un, proxy_pw, proxy_timeout);
        public String[,] GetBasicStudentDetails(String url, String scope, String mode, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout) => Read($"{url}/BasicStudentDetails?scope={scope}&mode={mode}", g2UserName, g2Password, proxy_address, proxy_un, proxy_pw, proxy_timeout);
        public String[,] GetStudentAddressDetails(String url, String scope, String mode, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout) => Read($"{url}/StudentAddressDetails?scope={scope}&mode={mode}", g2UserName, g2Password, proxy_address, proxy_un, proxy_pw, proxy_timeout);
        /// <summary>
        /// ContactFlag is written as a decimal number, so 2 gives &amp;contactflag=2.
        /// </summary>
        public String[,] GetParentContactDetails(String url, String scope, String mode, String g2UserName, String g2Password, int ContactFlag, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout) => Read($"{url}/ParentContactDetails?scope={scope}&mode={mode}&contactflag={ContactFlag}", g2UserName, g2Password, proxy_address, proxy_un, proxy_pw, proxy_timeout);
        public String[,] GetStaffPhoneDetails(String url, String scope, String mode, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout) => Read($"{url}/StaffPhoneDetails?scope={scope}&mode={mode}", g2UserName, g2Password, proxy_address, proxy_un, proxy_pw, proxy_timeout);
        public String[,] GetStaffAddressDetails(String url, String scope, String mode, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout) => Read($"{url}/StaffAddressDetails?scope={scope}&mode={mode}", g2UserName, g2Password, proxy_address, proxy_un, proxy_pw, proxy_timeout);
        public String[,] GetAbsentStudents(String url, String scope, String codes, String startdate, String enddate, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout) => Read($"{url}/AbsentStudents?scope={scope}&codes={codes}&startdate={startdate}&enddate={enddate}", g2UserName, g2Password, proxy_address, proxy_un, proxy_pw, proxy_timeout);
        /// <summary>
        /// Reports the four-part assembly version, such as 1.0.0.0.
        /// </summary>
        public String GetDllVersion() => GetType().Assembly.GetName().Version.ToString();

        static String[,] Read(String address, String g2UserName, String g2Password, String proxy_address, String proxy_un, String proxy_pw, int proxy_timeout)
        {
            // The G2 user name and password go to the target server, while a proxy, if any, gets
            // its own separate credentials.
            var handler = new HttpClientHandler { Credentials = new NetworkCredential(g2UserName, g2Password) };
            // Only an exactly empty proxy_address skips the proxy; any other value becomes the
            // WebProxy address.
            if (proxy_address != "")
                handler.Proxy = new WebProxy(proxy_address) { Credentials = new NetworkCredential(proxy_un, proxy_pw) };
            // Despite its name, proxy_timeout limits the whole request in seconds, with or without
            // a proxy. Because the call blocks on Result, a failed or timed-out request surfaces
            // as an AggregateException.
            using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(proxy_timeout) })
                return JsonConvert.DeserializeObject<String[,]>(client.GetStringAsync(address).Result);
        }
    }
}
