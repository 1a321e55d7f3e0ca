// Stand-in for the MiniJSON namespace, which src/Menu.cs imports and calls nothing in.
namespace MiniJSON {
}
