// Stand-in for the decoder of the program's hidden strings: it decodes nothing and hands each
// string back unchanged.
namespace Obsalin.Utils
{
    public static class ComponentModel_
    {
        public static string AG(string value) => value;
    }
}
