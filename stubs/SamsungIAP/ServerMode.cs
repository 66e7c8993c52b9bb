// Stand-in for the Samsung in-app purchase plugin: the server mode that QUARIZA.Core hands to the
// store (live or sandbox). Only the members the code names.
public enum ServerMode
{
	SERVER_MODE_AUTO,
	SERVER_MODE_SANDBOX
}
