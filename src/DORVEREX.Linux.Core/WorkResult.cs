using System;
using System.Collections.Generic;

namespace DORVEREX.Linux.Core
{
	/// <summary>
	/// One execution of a work by a user. Results are kept in memory for the program's run.
	/// </summary>
	public class WorkResult
	{
		private static readonly Dictionary<Guid, WorkResult> store = new Dictionary<Guid, WorkResult> ();

		public WorkResult (Work work, string userIdentifier)
		{
			Id = Guid.NewGuid ();
			Work = work;
			UserIdentifier = userIdentifier;
			Items = new List<WorkResultItem> ();
			store [Id] = this;
		}

		public Guid Id { get; private set; }
		public string UserIdentifier { get; private set; }
		public Work Work { get; private set; }
		public List<WorkResultItem> Items { get; private set; }
		public int Grade { get; set; }

		public static WorkResult LoadById (Guid id)
		{
			return store [id];
		}
	}
}
