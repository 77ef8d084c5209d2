// The native runtime's container and handle types that the signatures of Module.cs name. Nothing
// in this program runs through them; they are empty so that those signatures compile.
namespace _STL
{
    public struct v { }
    public struct ay { }
    public struct bj { }
    public struct bk { }
    public struct bl { }
    public struct bt { }
    public struct bu { }
    public struct bx { }
    public struct bz { }
    public struct random_access_iterator_tag { }
    public struct __true_type { }
    public struct __false_type { }
}

namespace mem
{
    public struct at { }
    public struct dn { }
}

public struct HINSTANCE__ { }
public struct EqEditorTestList { }
