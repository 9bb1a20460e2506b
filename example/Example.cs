/*
 * Parses two command-line dates and prints what the procedure returns for them.
 */
using GeneXus.Security.Backend;
using System;

Console.WriteLine(new gam_gettotalusersproc().executeUdp(DateTime.Parse(args[0]), DateTime.Parse(args[1])));
