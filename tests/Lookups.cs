/*
 * Runs every table-returning lookup against a local server, checks the version, and exits with the
 * failure count.
 */
#:project ../src/TC_G2Link.csproj
using TC_G2Link;

_TCG2Link link = new TCG2Link();
int passed = 0, failed = 0;
foreach (var m in typeof(_TCG2Link).GetMethods())
{
    if (m.ReturnType != typeof(String[,])) continue;
    // An empty proxy_address means no proxy; other strings get their parameter's own name.
    var arguments = Array.ConvertAll(m.GetParameters(), p => p.ParameterType == typeof(int) ? 5 : p.Name == "url" ? "http://127.0.0.1:8088" : p.Name == "proxy_address" ? "" : (object)p.Name!);
    if (((String[,])m.Invoke(link, arguments)!).Length > 0) passed++; else failed++;
}
if (link.GetDllVersion() == "1.0.0.0") passed++; else failed++;
Console.WriteLine($"{passed} passed, {failed} failed");
return failed;
