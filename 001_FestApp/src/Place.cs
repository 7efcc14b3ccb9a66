/*
 * Realm-stored place with a name, identified by a unique ID.
 */
using Realms;

namespace FestApp
{
	[Preserve(AllMembers = true)]
	public class Place : RealmObject
	{
		[PrimaryKey]
		public string ID { get; set; }

		public string Name { get; set; }
	}
}
