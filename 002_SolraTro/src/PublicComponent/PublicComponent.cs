// Named only by using directives in the sources; declared so that they compile.
namespace PublicComponent { }
