/*
 * Counts the users registered within a date range by filling a users-count filter and asking the
 * security repository for the total. Callers use execute for an out parameter, executeUdp for a
 * return value, or executeSubmit, which runs a fresh instance through Submit. initialize must run
 * before executePrivate because it creates the filter, and executePrivate ends by calling cleanup.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;

namespace GeneXus.Security.Backend
{
	public class gam_gettotalusersproc : GXProcedure
	{
		/// <summary>
		/// Builds and owns its own context, so IsMain is set and cleanup will close that context's
		/// connections.
		/// </summary>
		public gam_gettotalusersproc()
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("GAMDesignSystem", true);
		}

		/// <summary>
		/// Shares the caller's context, whose connections the caller keeps open.
		/// </summary>
		public gam_gettotalusersproc(IGxContext context)
		{
			this.context = context;
			IsMain = false;
		}

		public void execute(DateTime aP0_From ,
							DateTime aP1_To ,
							out short aP2_CountUsers )
		{
			this.AV10From = aP0_From;
			this.AV11To = aP1_To;
			this.AV9CountUsers = 0 ;
			initialize();
			executePrivate();
			aP2_CountUsers=this.AV9CountUsers;
		}

		public short executeUdp( DateTime aP0_From ,
								DateTime aP1_To )
		{
			this.execute(aP0_From, aP1_To, out aP2_CountUsers);
			return AV9CountUsers ;
		}

		public void executeSubmit( DateTime aP0_From ,
								   DateTime aP1_To ,
								   out short aP2_CountUsers )
		{
			gam_gettotalusersproc objgam_gettotalusersproc;
			objgam_gettotalusersproc = new gam_gettotalusersproc();
			objgam_gettotalusersproc.AV10From = aP0_From;
			objgam_gettotalusersproc.AV11To = aP1_To;
			objgam_gettotalusersproc.AV9CountUsers = 0 ;
			objgam_gettotalusersproc.context.SetSubmitInitialConfig(context);
			objgam_gettotalusersproc.initialize();
			Submit( executePrivateCatch,objgam_gettotalusersproc);
			aP2_CountUsers=this.AV9CountUsers;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((gam_gettotalusersproc)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 18 U2 - Trunk",e);
				throw;
			}
		}

		void executePrivate()
		{
			// The range runs from midnight of From to midnight of the day after To, so a To of day
			// D with any time becomes midnight of D+1 and all of day D is covered.
			GXt_dtime1 = DateTimeUtil.ResetTime( AV10From ) ;
			AV8GAMUsersCountFilter.gxTpr_Registereddatefrom = GXt_dtime1;
			GXt_dtime1 = DateTimeUtil.ResetTime( DateTimeUtil.DAdd(AV11To,(1)) ) ;
			AV8GAMUsersCountFilter.gxTpr_Registereddateto = GXt_dtime1;
			// The repository's count is narrowed to short to fit the out parameter.
			AV9CountUsers = (short)(new GeneXus.Programs.genexussecurity.SdtGAMRepository(context).getuserscount(AV8GAMUsersCountFilter));
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only a self-created context is closed here.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV8GAMUsersCountFilter = new GeneXus.Programs.genexussecurity.SdtGAMUsersCountFilter(context);
			GXt_dtime1 = (DateTime)(DateTime.MinValue);
			context.Gx_err = 0;
		}

		private short AV9CountUsers ;
		private DateTime GXt_dtime1 ;
		private DateTime AV10From ;
		private DateTime AV11To ;
		private short aP2_CountUsers ;
		private GeneXus.Programs.genexussecurity.SdtGAMUsersCountFilter AV8GAMUsersCountFilter ;
	}

}
