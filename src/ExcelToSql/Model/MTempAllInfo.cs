/*
 * One template with its maps, stored and loaded as a single unit.
 */
using System.Collections.Generic;

namespace SqlBuilder.Model
{
    public class MTempAllInfo
    {
        public MSQLTemplate SQLTemplate { get; set; }
        public List<MSQLMap> SQLMap { get; set; }
    }
}
