/*
 * Sequential layout keeps the fields in declaration order for native marshalling; cbSize starts at
 * the marshalled size.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
public class MonitorBounds
{
	public int cbSize = Marshal.SizeOf(typeof(MonitorBounds));
	public NativeRect rcMonitor;
	public NativeRect rcWork;
	public int dwFlags;
}
