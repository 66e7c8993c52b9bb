// The game files name the network layer's static holder `Net` (Net.Instance) while most of them also
// import QUARIZA, whose own (internal) Net is the platform's request wrapper: outside namespace QUARIZA,
// `Net` means com.evlalix.network.Net.
global using Net = com.evlalix.network.Net;
