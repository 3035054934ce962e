/*
 * Serves design products from the injected product manager: primary ones come from the "design"
 * category and secondary ones from "secondary_design". Each call queries the manager afresh.
 * Activation deactivates the rest of its own set and dispatches two events, and the active-design
 * getters activate the first entry when none is active.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;

namespace CoreNS
{
	public class DesignManager : IDesignManager
	{
	
        [Inject]
		public IProductManager productManager { get; set; }

		[Inject (strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		public DesignManager()
		{
		}

		public List<IDesign> FindAll()
		{
			List<IDesign> designs = new List<IDesign>();

			List<IProduct> products = FindAllProducts();

			// Products that are not IDesign become null entries through the as cast, which keeps
			// counts and indexes aligned with the product list.
			products.ForEach(delegate(IProduct product) {
				designs.Add(product as IDesign);
			});

			return designs;
		}

		public IDesign GetDefault()
		{
			List<IDesign> designs = FindAll();

			if (designs.Count == 0) 
			{
				return null;
			}

			return designs[0];
		}


		public IDesign GetSecondaryDefault()
		{
			List<IDesign> designs = FindAllSecondary();
			
			if (designs.Count == 0) 
			{
				return null;
			}
			
			return designs[0];
		}

		public IDesign FindByName(string designName)
		{
			List<IDesign> designs = FindAll ();

			return designs.Find(delegate(IDesign design) {
				return design.Name.Equals(designName);
			});
		}
		
		public IDesign FindSecondaryByName(string secondaryDesignName)
		{
			List<IDesign> designs = FindAllSecondary ();
			
			return designs.Find(delegate(IDesign design) {
				return design.Name.Equals(secondaryDesignName);
			});
		}

		public int GetDesignPosition(IDesign design)
		{
			// One-based: the first product gives 1, and a design not in the list gives 0 because
			// IndexOf returns -1.
			return FindAllProducts().IndexOf(design)+1;
		}

		public void ActivateDesign(IDesign design)
		{
			// Clearing every flag first leaves the given design as the only active one in the
			// primary set.
			FindAll ().ForEach (delegate(IDesign designNode) {

				designNode.Deactivate();
			});	

			design.Activate ();		

			// Both events carry the design; secondary activation dispatches the same pair, so
			// listeners receive CHANGE_DESIGN for either set.
			dispatcher.Dispatch (DesignEvents.CHANGE_DESIGN, design);	
			dispatcher.Dispatch ("ACTIVATE_PRODUCT", design);

		}

		public IDesign GetActiveDesign()
		{	

			IDesign design = FindAll ().Find (delegate(IDesign designNode) {
			
				return designNode.IsActived ();
			});

			// With none active, the first design is activated as a side effect, which also
			// dispatches both events; this expects at least one primary design.
			if (design == null)
			{
				design = FindAll()[0];
				ActivateDesign( design);
			}
			
			return design;
		}
		
		public List<IDesign> FindAllSecondary()
		{
			List<IDesign> designs = new List<IDesign>();
			
			List<IProduct> products = FindAllSecondaryProducts();
			
			// A null answer from the product manager is treated as an empty list.
			if (products == null) 
			{
				products = new List<IProduct>();
			}

			products.ForEach(delegate(IProduct product) {
				designs.Add(product as IDesign);
			});
			
			return designs;
		}

		public int GetSecondaryDesignPosition(IDesign design)
		{
			return FindAllSecondary().IndexOf(design)+1;
		}
		
		public void ActivateSecondaryDesign(IDesign design)
		{
			FindAllSecondary ().ForEach (delegate(IDesign designNode) {
				
				designNode.Deactivate();
			});	
			
			design.Activate ();		
			
			dispatcher.Dispatch (DesignEvents.CHANGE_DESIGN, design);	
			dispatcher.Dispatch ("ACTIVATE_PRODUCT", design);
			
		}
		
		public IDesign GetActiveSecondaryDesign()
		{	
			IDesign design = FindAllSecondary ().Find (delegate(IDesign designNode) {
				
				return designNode.IsActived ();
			});
			
			// Unlike the primary getter, an empty secondary set returns null instead of activating
			// anything.
			if (design == null && FindAllSecondary().Count > 0)
			{
				design = FindAllSecondary()[0];
				ActivateSecondaryDesign( design);
			}
			
			return design;
		}

		public bool HasSecondaryDesigns()
		{
			return FindAllSecondary () == null || FindAllSecondary().Count > 0;
		}

		private List<IProduct> FindAllProducts()
		{
			return productManager.FindProducts("game_family", DesignCategory.NAME);
		}
		
		private List<IProduct> FindAllSecondaryProducts()
		{
			return productManager.FindProducts("game_family", SecondaryDesignCategory.NAME);
		}

	}
}
