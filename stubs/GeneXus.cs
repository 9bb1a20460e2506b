// Stand-in for the GeneXus runtime and the GAM repository, with only the members gam_gettotalusers.cs calls.
// The GAM users are read from the text file that GAM_USERS names: a user name, a tab and the registration date, one user a line.
using GeneXus.Application;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		void SetDefaultTheme( string theme, bool isDefault );
		void SetSubmitInitialConfig( IGxContext context );
		void CloseConnections( );
	}

	public class GxContext : IGxContext
	{
		public short Gx_err { get; set; }

		public void SetDefaultTheme( string theme, bool isDefault )
		{
		}

		public void SetSubmitInitialConfig( IGxContext context )
		{
		}

		public void CloseConnections( )
		{
		}
	}
}

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;

		public abstract void initialize( );

		public abstract void cleanup( );

		protected void Submit( WaitCallback callback, object state )
		{
			ThreadPool.QueueUserWorkItem(callback, state);
		}

		protected void ExitApp( )
		{
		}
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context )
		{
		}
	}
}

namespace GeneXus.Utils
{
	public static class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine(source + ": " + e.Message);
		}
	}

	public static class DateTimeUtil
	{
		public static DateTime ResetTime( DateTime dt )
		{
			return dt.Date;
		}

		public static DateTime DAdd( DateTime dt, int days )
		{
			return dt.AddDays(days);
		}
	}
}

namespace GeneXus.Programs.genexussecurity
{
	public class SdtGAMUsersCountFilter
	{
		public SdtGAMUsersCountFilter( IGxContext context )
		{
		}

		public DateTime gxTpr_Registereddatefrom { get; set; }
		public DateTime gxTpr_Registereddateto { get; set; }
	}

	public class SdtGAMRepository
	{
		public SdtGAMRepository( IGxContext context )
		{
		}

		public int getuserscount( SdtGAMUsersCountFilter filter )
		{
			return File.ReadAllLines(Environment.GetEnvironmentVariable("GAM_USERS"))
				.Select(line => DateTime.Parse(line.Split('\t')[1], CultureInfo.InvariantCulture))
				.Count(registered => registered >= filter.gxTpr_Registereddatefrom && registered < filter.gxTpr_Registereddateto);
		}
	}
}
