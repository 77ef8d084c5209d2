// The native runtime's container and handle types that the signatures of Module.cs name. Nothing
// in this program runs through them; they are empty so that those signatures compile.
namespace _STL
{
    public struct basic_string { }
    public struct string_allocator { }
    public struct uint_allocator { }
    public struct uint_vector { }
    public struct string_vector { }
    public struct uint_vector_base { }
    public struct string_vector_base { }
    public struct uint_alloc_proxy { }
    public struct string_alloc_proxy { }
    public struct random_access_iterator_tag { }
    public struct __true_type { }
    public struct __false_type { }
}

namespace mem
{
    public struct uint_list { }
    public struct string_list { }
}

public struct HINSTANCE__ { }
public struct EqEditorTestList { }
