// API/APIClient.cs names the auth messages it sends and reads TTypes.MsgX, every other file MsgX:
// those messages stand in namespace TTypes, and the global using lets every file name them without it.
global using TTypes;

namespace TTypes
{
}
