/*
 * One selector entry, made of a display name and the subscriber identifier used to look it up.
 */
namespace NorlaNix
{
    public class BoardOption
    {
        public string Name { get; set; }

        public string Identifier { get; set; }
    }
}
