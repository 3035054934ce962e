/*
 * Builds a fixed catalogue of collectibles in its constructor, all in the book core and spread
 * over ten topics. The catalogue is exposed two ways: as a flat list filtered by book or by topic,
 * and as a product family named collectible with one category per topic name. Every collectible
 * passes through AddCollectible, which updates the list and the family together, so after
 * construction both hold the same 228 items. Each new instance rebuilds the whole catalogue.
 */
using System.Collections.Generic;

namespace CoreNS {
	/// <summary>
	/// The class offers no public way to add or remove collectibles; reads go through Family,
	/// ListByBook and ListByTopic.
	/// </summary>
	public class CollectibleConfiguration {

		/// <summary>
		/// Flat list of every collectible in the order added; both list queries scan it.
		/// </summary>
		private List<Collectible> collectibles = new List<Collectible> ();
		/// <summary>
		/// Family that receives one category per topic name, created on demand by AddCollectible.
		/// </summary>
		private IFamilyProduct family = new FamilyProduct("collectible");

		/// <summary>
		/// The ten topics give 36 + 24 + 12 + 36 + 12 + 12 + 24 + 24 + 24 + 24 = 228 collectibles.
		/// </summary>
		public CollectibleConfiguration ()
		{
			// One Book instance is shared by every collectible below, so all of them belong to the
			// book named core.
			Book book = new Book ("core");

			// The topic variable is reassigned before each block; each collectible keeps the Topic
			// object that was current when it was built.
			Topic topic = new Topic ("landmarks");
			// Identifiers are the topic name plus a two-digit suffix, e.g. landmarks-01; the
			// fourth argument rises with each suffix and starts at 100 in every topic.
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 200));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 300));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 400));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 600));
			// Landmarks ladder: steps of 100 up to 600, then 800 and 1000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 800));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 1000));
			// Then 1300, 1600, 2000 and steps of 500 up to 4000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 1300));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 1600));
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 2000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 2500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-13", 3000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-14", 3500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-15", 4000));
			// From 5000 the step is 1000 up to 10000, then 2000 up to 20000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-16", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-17", 6000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-18", 7000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-19", 8000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-20", 9000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-21", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-22", 12000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-23", 14000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-24", 16000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-25", 18000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-26", 20000));
			// Then steps of 5000 up to 50000 and of 10000 up to 90000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-27", 25000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-28", 30000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-29", 35000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-30", 40000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-31", 45000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-32", 50000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-33", 60000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-34", 70000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-35", 80000));
			// landmarks-36 closes the 36-item block at 90000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-36", 90000));


			// A new Topic object, so fast-food items do not share an instance with landmarks;
			// AddCollectible groups by name, not by object.
			topic = new Topic ("fast-food");
			// Fast-food uses the 24-item ladder shared with classic-tales, horror, hollywood and
			// pirates: 100, 300, 500, 1000, 1500, 2000, then steps of 1000 up to 6000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 300));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 1000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 1500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 2000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 3000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 4000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 6000));
			// Then 8000, steps of 2000 up to 14000, then 17000, 20000, 23000 and 26000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 8000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-13", 12000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-14", 14000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-15", 17000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-16", 20000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-17", 23000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-18", 26000));
			// The tail is 30000, 35000, 40000, then steps of 10000 ending at 70000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-19", 30000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-20", 35000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-21", 40000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-22", 50000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-23", 60000));
			// fast-food-24 ends its block at 70000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-24", 70000));

			// Space uses the 12-item ladder shared with wild-west and camping: 100, 500, 1000,
			// 2500, 5000, 7000, 10000, 15000, 20000, 25000, 30000, 40000.
			topic = new Topic ("space");
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 1000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 2500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 7000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 15000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 20000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 25000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 30000));
			// space-12 ends at 40000, the lowest top value of any ladder.
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 40000));

			// Animals repeats the 36-item landmarks ladder value for value.
			topic = new Topic ("animals");
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 200));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 300));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 400));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 600));
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 800));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 1000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 1300));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 1600));
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 2000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 2500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-13", 3000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-14", 3500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-15", 4000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-16", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-17", 6000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-18", 7000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-19", 8000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-20", 9000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-21", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-22", 12000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-23", 14000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-24", 16000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-25", 18000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-26", 20000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-27", 25000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-28", 30000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-29", 35000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-30", 40000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-31", 45000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-32", 50000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-33", 60000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-34", 70000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-35", 80000));
			// animals-36 closes at 90000, the highest value in the catalogue, equal to
			// landmarks-36.
			AddCollectible (new Collectible (book, topic, topic.Name + "-36", 90000));

			// Wild-west uses the same 12-item ladder as space.
			topic = new Topic ("wild-west");
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 1000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 2500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 7000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 15000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 20000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 25000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 30000));
			// wild-west-12 ends at 40000.
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 40000));

			// Camping uses the same 12-item ladder as space.
			topic = new Topic ("camping");
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 1000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 2500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 7000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 15000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 20000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 25000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 30000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 40000));

			// Classic-tales uses the same 24-item ladder as fast-food.
			topic = new Topic ("classic-tales");
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 300));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 1000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 1500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 2000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 3000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 4000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 6000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 8000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-13", 12000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-14", 14000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-15", 17000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-16", 20000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-17", 23000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-18", 26000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-19", 30000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-20", 35000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-21", 40000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-22", 50000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-23", 60000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-24", 70000));

			// Horror uses the same 24-item ladder as fast-food.
			topic = new Topic ("horror");
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 300));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 1000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 1500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 2000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 3000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 4000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 6000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 8000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-13", 12000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-14", 14000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-15", 17000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-16", 20000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-17", 23000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-18", 26000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-19", 30000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-20", 35000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-21", 40000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-22", 50000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-23", 60000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-24", 70000));

			// Hollywood uses the same 24-item ladder as fast-food.
			topic = new Topic ("hollywood");
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 300));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 1000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 1500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 2000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 3000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 4000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 6000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 8000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-13", 12000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-14", 14000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-15", 17000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-16", 20000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-17", 23000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-18", 26000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-19", 30000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-20", 35000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-21", 40000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-22", 50000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-23", 60000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-24", 70000));

			// Pirates is the last block, so its 24 items end the flat list.
			topic = new Topic ("pirates");
			AddCollectible (new Collectible (book, topic, topic.Name + "-01", 100));
			AddCollectible (new Collectible (book, topic, topic.Name + "-02", 300));
			AddCollectible (new Collectible (book, topic, topic.Name + "-03", 500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-04", 1000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-05", 1500));
			AddCollectible (new Collectible (book, topic, topic.Name + "-06", 2000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-07", 3000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-08", 4000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-09", 5000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-10", 6000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-11", 8000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-12", 10000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-13", 12000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-14", 14000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-15", 17000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-16", 20000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-17", 23000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-18", 26000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-19", 30000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-20", 35000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-21", 40000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-22", 50000));
			AddCollectible (new Collectible (book, topic, topic.Name + "-23", 60000));
			// Last entry overall: pirates-24 with 70000, the 228th collectible added.
			AddCollectible (new Collectible (book, topic, topic.Name + "-24", 70000));
		}

		/// <summary>
		/// Registers a collectible in both views: it finds or creates the category named after the
		/// collectible's topic, then appends the collectible to the list. Grouping uses the name
		/// string, so two Topic objects with the same name share one category. The list accepts
		/// duplicates, since nothing here checks identifiers.
		/// </summary>
		private void AddCollectible(Collectible collectible) {
			string categoryName = collectible.Topic.Name;
			// A null result means this is the first collectible of its topic; the new category
			// joins the family before the product is added to it.
			ICategoryProduct category = family.FindCategory (categoryName);
			if (category == null) {
				category = new CategoryProduct (categoryName);
				family.AddCategory (category);
			}
			// Category first, then list; both are updated on every call.
			category.AddProduct (collectible);
			collectibles.Add (collectible);
		}

		/// <summary>
		/// Returns the live family object held in the field, so changes made through it are seen by
		/// every later caller.
		/// </summary>
		public IFamilyProduct Family() {
			return family;
		}

		/// <summary>
		/// FindAll returns a new list in insertion order, empty when nothing matches, so callers
		/// never receive null; matching is left to Collectible.BelongBook.
		/// </summary>
		public List<Collectible> ListByBook(string bookName)
		{
			// The anonymous delegate captures bookName, and the whole list is scanned on every
			// call.
			return collectibles.FindAll (delegate(Collectible collectible) {
				return collectible.BelongBook (bookName);
			});
		}

		/// <summary>
		/// Matching items come back in the order added, so one topic's items arrive by suffix, -01
		/// first; matching is left to BelongTopic.
		/// </summary>
		public List<Collectible> ListByTopic(string topicName)
		{
			return collectibles.FindAll (delegate(Collectible collectible) {
				return collectible.BelongTopic (topicName);
			});
		}

	}
}
