// Stands in for the engine's workgroup (hunt group) subscription and for the workgroup server.
// The engine knows no member until the server reports one: a member, and a call on a member,
// each have a raiser. The workgroup services subscribed hear of each report through the callback
// the bridge connected, and read the members and their calls from the engine.
using System;
using System.Collections.Generic;

internal partial class Module1
{
    /// <summary>
    /// A member the workgroup server reported: its address, name and subscription state, and the
    /// ids of its calls.
    /// </summary>
    private sealed class WorkgroupMember
    {
        internal string Address;
        internal string Name;
        internal int SubscriptionStatus;
        internal readonly List<int> Calls = new List<int>();
    }

    /// <summary>
    /// A call on a member: the far end's address and name, its status and type, as the bridge's
    /// WorkgroupCall enums number them.
    /// </summary>
    private sealed class WorkgroupCallState
    {
        internal string RemoteAddress;
        internal string RemoteName;
        internal int Status;
        internal int Type;
    }

    private static readonly List<WorkgroupMember> workgroupMembers = new List<WorkgroupMember>();
    private static readonly Dictionary<int, WorkgroupCallState> workgroupCalls = new Dictionary<int, WorkgroupCallState>();
    private static int lastWorkgroupCall;

    /// <summary>
    /// The workgroup services subscribed.
    /// </summary>
    private static readonly List<IntPtr> workgroupSubscribers = new List<IntPtr>();

    /// <summary>
    /// The service subscribes to the workgroup; it hears at once of the members already reported.
    /// </summary>
    internal static unsafe void SubscribeWorkgroup(void* service)
    {
        lock (workgroupMembers)
        {
            workgroupSubscribers.Add((IntPtr)service);
        }
        RaiseService<kudu.WorkgroupService.MembersChangedCallback>(service, callback => callback());
    }

    internal static unsafe void UnsubscribeWorkgroup(void* service)
    {
        lock (workgroupMembers)
        {
            workgroupSubscribers.Remove((IntPtr)service);
        }
    }

    /// <summary>
    /// The number of members the service sees: none while it is not subscribed.
    /// </summary>
    internal static unsafe int WorkgroupMemberCount(void* service)
    {
        lock (workgroupMembers)
        {
            return workgroupSubscribers.Contains((IntPtr)service) ? workgroupMembers.Count : 0;
        }
    }

    /// <summary>
    /// A new native endpoint for the member at the index; the bridge's endpoint frees it.
    /// </summary>
    internal static unsafe void* NewWorkgroupEndpoint(int index)
    {
        int* endpoint = CreateService<int>();
        *endpoint = index;
        return endpoint;
    }

    private static unsafe WorkgroupMember MemberOf(void* endpoint)
    {
        return workgroupMembers[*(int*)endpoint];
    }

    internal static unsafe void GetWorkgroupMember(void* endpoint, out string address, out string name, out List<int> calls)
    {
        lock (workgroupMembers)
        {
            WorkgroupMember member = MemberOf(endpoint);
            address = member.Address;
            name = member.Name;
            calls = new List<int>(member.Calls);
        }
    }

    /// <summary>
    /// A new native call standing for the call with the id; the bridge's call frees it.
    /// </summary>
    internal static unsafe void* NewWorkgroupCall(int id)
    {
        int* call = CreateService<int>();
        *call = id;
        return call;
    }

    /// <summary>
    /// The call's far end, status and type; a call that has ended reads as idle.
    /// </summary>
    internal static unsafe void GetWorkgroupCall(void* call, out string remoteAddress, out string remoteName, out int status, out int type)
    {
        WorkgroupCallState state;
        lock (workgroupMembers)
        {
            workgroupCalls.TryGetValue(*(int*)call, out state);
        }
        state = state ?? new WorkgroupCallState { RemoteAddress = string.Empty, RemoteName = string.Empty };
        remoteAddress = state.RemoteAddress;
        remoteName = state.RemoteName;
        status = state.Status;
        type = state.Type;
    }

    /// <summary>
    /// Raiser: the workgroup server reports a member, whose subscription is then active.
    /// </summary>
    internal static unsafe void ReportWorkgroupMember(string address, string name)
    {
        lock (workgroupMembers)
        {
            WorkgroupMember member = workgroupMembers.Find(found => found.Address == address);
            if (member == null)
            {
                member = new WorkgroupMember { Address = address };
                workgroupMembers.Add(member);
            }
            member.Name = name;
            member.SubscriptionStatus = (int)kudu.WorkgroupEndpoint.SubscriptionStatusEnum.Active;
        }
        RaiseWorkgroupMembersChanged();
    }

    /// <summary>
    /// Raiser: the workgroup server reports a call of a member with the far end given, new or
    /// changed; an idle call has ended and leaves the member.
    /// </summary>
    internal static unsafe void ReportWorkgroupCall(string memberAddress, string remoteAddress, string remoteName, kudu.WorkgroupCall.CallStatusEnum status, kudu.WorkgroupCall.CallTypeEnum type)
    {
        lock (workgroupMembers)
        {
            WorkgroupMember member = workgroupMembers.Find(found => found.Address == memberAddress);
            if (member == null)
            {
                return;
            }
            int id = member.Calls.Find(call => workgroupCalls[call].RemoteAddress == remoteAddress);
            if (id == 0)
            {
                id = ++lastWorkgroupCall;
                member.Calls.Add(id);
            }
            workgroupCalls[id] = new WorkgroupCallState { RemoteAddress = remoteAddress, RemoteName = remoteName, Status = (int)status, Type = (int)type };
            if (status == kudu.WorkgroupCall.CallStatusEnum.Idle)
            {
                member.Calls.Remove(id);
                workgroupCalls.Remove(id);
            }
        }
        RaiseWorkgroupMembersChanged();
    }

    private static unsafe void RaiseWorkgroupMembersChanged()
    {
        List<IntPtr> subscribers;
        lock (workgroupMembers)
        {
            subscribers = new List<IntPtr>(workgroupSubscribers);
        }
        foreach (IntPtr service in subscribers)
        {
            RaiseService<kudu.WorkgroupService.MembersChangedCallback>((void*)service, callback => callback());
        }
    }
}
