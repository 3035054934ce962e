/*
 * Topic whose name is set once in the constructor.
 */
namespace CoreNS
{
	public class Topic
	{
		public Topic (string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}
}
