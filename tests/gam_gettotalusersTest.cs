/*
 * Checks the procedure against a temporary users file, which the stub repository finds through
 * GAM_USERS.
 */
using GeneXus.Security.Backend;
using System;
using System.IO;
using Xunit;

public class gam_gettotalusersTest
{
	[Fact]
	public void CountsUsersFromFromUpToEndOfTo( )
	{
		string AV1UsersFile = Path.GetTempFileName();
		File.WriteAllText(AV1UsersFile, "ann\t2026-03-01 00:00\nbob\t2026-03-31 23:59\ncid\t2026-02-28 23:59\ndan\t2026-04-01 00:00\n");
		Environment.SetEnvironmentVariable("GAM_USERS", AV1UsersFile);
		// Only ann and bob fall on From's or To's day. Expecting 2 therefore means a 10:30 From
		// still counts ann at midnight, and a midnight To still counts bob at 23:59.
		int AV2CountUsers = new gam_gettotalusersproc().executeUdp(new DateTime(2026, 3, 1, 10, 30, 0), new DateTime(2026, 3, 31));
		File.Delete(AV1UsersFile);
		Assert.Equal(2, AV2CountUsers);
	}
}
