// Stand-in for Mirror: with no weaver, [Server], [Command] and [TargetRpc] methods run where they are called,
// as on a Mirror host that is server and client at once.
using System;
using UnityEngine;

namespace Mirror
{
    public class NetworkBehaviour : MonoBehaviour
    {
    }

    public class ServerAttribute : Attribute
    {
    }

    public class CommandAttribute : Attribute
    {
    }

    public class TargetRpcAttribute : Attribute
    {
    }
}
