/*
 * Template record that Save gives a numeric id when it is empty.
 */
namespace SqlBuilder.Model
{
    public class MSQLTemplate
    {
        public string id { get; set; }
        public string name { get; set; }
        public string template { get; set; }
    }
}
