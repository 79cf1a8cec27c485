/// <summary>
/// A struct whose one method, Assign, forwards target and source pointers to Module1.a.
/// </summary>
internal struct LinkNode
{
    public static unsafe void Assign(LinkNode* target, LinkNode* source)
    {
        Module1.a(target, source);
    }
}
