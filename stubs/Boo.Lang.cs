// Stand-in for the Boo.Lang library, which no registry serves: the scripts only import its
// namespace and use nothing in it, so the namespace is declared empty. Compiled into src/.
namespace Boo.Lang
{
}
