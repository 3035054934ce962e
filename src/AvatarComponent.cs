/*
 * Holds one avatar part as a mutable record: a type string, an id, an optional color and an
 * optional offset, and callers may reassign any of them. The offset changers create a Vec2 on
 * first use so that X and Y can be set separately. IsActived treats a null or empty id as a slot
 * with nothing worn.
 */
using System;

namespace CoreNS
{
	public class AvatarComponent : IAvatarComponent, IAvatarItem
	{
		private string type;
		private string id;
		private IAvatarColor color;
		private Vec2 offset;

		/// <summary>
		/// Color and offset start null; ChangeColor, ChangeOffsetX, ChangeOffsetY or the setters
		/// fill them later.
		/// </summary>
		public AvatarComponent(string type, string id)
		{
			this.type = type;
			this.id = id;
			this.color = null;
			this.offset = null;
		}

		public AvatarComponent(string type, string id, IAvatarColor color)
		{
			this.type = type;
			this.id = id;
			this.color = color;
			this.offset = null;
		}

		public AvatarComponent(string type, string id, IAvatarColor color, Vec2 offset)
		{
			this.type = type;
			this.id = id;
			this.color = color;
			this.offset = offset;
		}

		public string Type
		{
			get
			{
				return type;
			}

			set
			{
				type = value;
			}
		}

		public string Id
		{
			get
			{
				return id;
			}

			set
			{
				id = value;
			}
		}

		public IAvatarColor Color
		{
			get
			{
				return color;
			}

			set
			{
				color = value;
			}
		}

		public Vec2 Offset
		{
			get
			{
				return offset;
			}

			set
			{
				offset = value;
			}
		}

		public void ChangeColor(IAvatarColor color)
		{
			this.color = color;
		}

		public void ChangeOffsetX(int offsetX)
		{
			// Creates the offset on first use. Y keeps whatever a new Vec2 starts with until
			// ChangeOffsetY sets it.
			if (this.offset == null)
			{
				this.offset = new Vec2();
			}
			this.offset.x = offsetX;
		}

		public void ChangeOffsetY(int offsetY)
		{
			if (this.offset == null)
			{
				this.offset = new Vec2();
			}
			this.offset.y = offsetY;
		}

		public bool IsActived()
		{
			// AvatarProxy.findComponent returns components with a null id for types missing from
			// its DTO, so those count as not worn.
			if (Id == null || string.Empty == Id)
			{
				return false;
			}

			return true;
		}


	}

}
