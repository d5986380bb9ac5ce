/*
 * A map entry linked to its template by templateId, which Save always overwrites.
 */
namespace SqlBuilder.Model
{
    public class MSQLMap
    {
        public string id { get; set; }
        public string templateId { get; set; }
        public string template { get; set; }
        public string excelIndex { get; set; }
        public string script { get; set; }
    }
}
