/*
 * Stand-in for Microsoft.Web.WebView2.DevToolsProtocolExtension, which no registry here serves:
 * the settings form only imports these namespaces, so they hold nothing.
 */
namespace Microsoft.Web.WebView2.DevToolsProtocolExtension.Network
{
}
