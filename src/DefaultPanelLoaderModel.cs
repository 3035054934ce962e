/*
 * Panel model that keeps all of the base class's slide animations and timings.
 */
using UnityEngine;
namespace CoreNS
{
	public class DefaultPanelLoaderModel : PanelLoaderModel
	{
        public DefaultPanelLoaderModel(string _resourceName)
            : base(_resourceName)
        {
		}
	}
}
