/*
 * Holds group-stage standings for 32 teams split into eight groups, A to H, of four teams each.
 * Team names for each group live in the _groupXTeam string arrays, while every statistic of every
 * team is a separate public int field, five per team (M, W, L, GD and PTS), so the table is 160
 * ints plus the arrays. Callers push a team's full row through one of the 32 TeamNDataHandler
 * methods, where N picks the group and slot. Each call overwrites all five values rather than
 * adding to them, and nothing in this class computes, sorts or reads the values back.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so Unity serializes its public fields and they can be set or inspected in the
/// Inspector as well as from scripts.
/// </summary>
public class TournamentHandler : MonoBehaviour
{
    /// <summary>
    /// One string array of team names per group letter. The class itself neither sizes nor reads
    /// them, so matching an array index to a TeamNDataHandler slot is up to the caller.
    /// </summary>
    public string[] _groupATeam, _groupBTeam, _groupCTeam, _groupDTeam, _groupETeam, _groupFTeam, _groupGTeam, _groupHTeam;
    /// <summary>
    /// A team name stored for other scripts to read. The class itself never compares it with the
    /// group arrays.
    /// </summary>
    public string _playerCurrentSelectTeamName;


    /// <summary>
    /// Fields follow the pattern _group{letter}Team{slot}{stat}Points, with slot 1 to 4. Lines are
    /// paired by group (A/B, C/D, E/F, G/H), and within each pair they are ordered by statistic: M,
    /// W, L, GD, PTS.
    /// </summary>
    public int _groupATeam1MPoints, _groupATeam2MPoints, _groupATeam3MPoints, _groupATeam4MPoints;
    public int _groupBTeam1MPoints, _groupBTeam2MPoints, _groupBTeam3MPoints, _groupBTeam4MPoints;

    /// <summary>
    /// W values are written from ipWiP, which is the third parameter of each handler and comes
    /// after ipLp.
    /// </summary>
    public int _groupATeam1WPoints, _groupATeam2WPoints, _groupATeam3WPoints, _groupATeam4WPoints;
    public int _groupBTeam1WPoints, _groupBTeam2WPoints, _groupBTeam3WPoints, _groupBTeam4WPoints;

    /// <summary>
    /// L values are filled from ipLp, the second parameter of each handler. The W field comes from
    /// the third parameter, so callers must keep that argument order.
    /// </summary>
    public int _groupATeam1LPoints, _groupATeam2LPoints, _groupATeam3LPoints, _groupATeam4LPoints;
    public int _groupBTeam1LPoints, _groupBTeam2LPoints, _groupBTeam3LPoints, _groupBTeam4LPoints;

    /// <summary>
    /// GD values are ints and may be negative. The handlers store whatever is passed without
    /// checking it against any other field.
    /// </summary>
    public int _groupATeam1GDPoints, _groupATeam2GDPoints, _groupATeam3GDPoints, _groupATeam4GDPoints;
    public int _groupBTeam1GDPoints, _groupBTeam2GDPoints, _groupBTeam3GDPoints, _groupBTeam4GDPoints;

    /// <summary>
    /// PTS values are taken as given. No handler derives them from the W and L counts, so keeping
    /// them consistent is the caller's job.
    /// </summary>
    public int _groupATeam1PTSPoints, _groupATeam2PTSPoints, _groupATeam3PTSPoints, _groupATeam4PTSPoints;
    public int _groupBTeam1PTSPoints, _groupBTeam2PTSPoints, _groupBTeam3PTSPoints, _groupBTeam4PTSPoints;

    /// <summary>
    /// Groups C and D repeat the same five-statistic layout as A and B and are filled by
    /// Team9DataHandler through Team16DataHandler.
    /// </summary>
    public int _groupCTeam1MPoints, _groupCTeam2MPoints, _groupCTeam3MPoints, _groupCTeam4MPoints;
    public int _groupDTeam1MPoints, _groupDTeam2MPoints, _groupDTeam3MPoints, _groupDTeam4MPoints;

    public int _groupCTeam1WPoints, _groupCTeam2WPoints, _groupCTeam3WPoints, _groupCTeam4WPoints;
    public int _groupDTeam1WPoints, _groupDTeam2WPoints, _groupDTeam3WPoints, _groupDTeam4WPoints;

    public int _groupCTeam1LPoints, _groupCTeam2LPoints, _groupCTeam3LPoints, _groupCTeam4LPoints;
    public int _groupDTeam1LPoints, _groupDTeam2LPoints, _groupDTeam3LPoints, _groupDTeam4LPoints;

    public int _groupCTeam1GDPoints, _groupCTeam2GDPoints, _groupCTeam3GDPoints, _groupCTeam4GDPoints;
    public int _groupDTeam1GDPoints, _groupDTeam2GDPoints, _groupDTeam3GDPoints, _groupDTeam4GDPoints;

    public int _groupCTeam1PTSPoints, _groupCTeam2PTSPoints, _groupCTeam3PTSPoints, _groupCTeam4PTSPoints;
    public int _groupDTeam1PTSPoints, _groupDTeam2PTSPoints, _groupDTeam3PTSPoints, _groupDTeam4PTSPoints;

    /// <summary>
    /// Groups E and F are filled by Team17DataHandler through Team24DataHandler.
    /// </summary>
    public int _groupETeam1MPoints, _groupETeam2MPoints, _groupETeam3MPoints, _groupETeam4MPoints;
    public int _groupFTeam1MPoints, _groupFTeam2MPoints, _groupFTeam3MPoints, _groupFTeam4MPoints;

    public int _groupETeam1WPoints, _groupETeam2WPoints, _groupETeam3WPoints, _groupETeam4WPoints;
    public int _groupFTeam1WPoints, _groupFTeam2WPoints, _groupFTeam3WPoints, _groupFTeam4WPoints;

    public int _groupETeam1LPoints, _groupETeam2LPoints, _groupETeam3LPoints, _groupETeam4LPoints;
    public int _groupFTeam1LPoints, _groupFTeam2LPoints, _groupFTeam3LPoints, _groupFTeam4LPoints;

    public int _groupETeam1GDPoints, _groupETeam2GDPoints, _groupETeam3GDPoints, _groupETeam4GDPoints;
    public int _groupFTeam1GDPoints, _groupFTeam2GDPoints, _groupFTeam3GDPoints, _groupFTeam4GDPoints;

    public int _groupETeam1PTSPoints, _groupETeam2PTSPoints, _groupETeam3PTSPoints, _groupETeam4PTSPoints;
    public int _groupFTeam1PTSPoints, _groupFTeam2PTSPoints, _groupFTeam3PTSPoints, _groupFTeam4PTSPoints;

    /// <summary>
    /// Groups G and H are filled by Team25DataHandler through Team32DataHandler, the last eight
    /// handlers.
    /// </summary>
    public int _groupGTeam1MPoints, _groupGTeam2MPoints, _groupGTeam3MPoints, _groupGTeam4MPoints;
    public int _groupHTeam1MPoints, _groupHTeam2MPoints, _groupHTeam3MPoints, _groupHTeam4MPoints;

    public int _groupGTeam1WPoints, _groupGTeam2WPoints, _groupGTeam3WPoints, _groupGTeam4WPoints;
    public int _groupHTeam1WPoints, _groupHTeam2WPoints, _groupHTeam3WPoints, _groupHTeam4WPoints;

    public int _groupGTeam1LPoints, _groupGTeam2LPoints, _groupGTeam3LPoints, _groupGTeam4LPoints;
    public int _groupHTeam1LPoints, _groupHTeam2LPoints, _groupHTeam3LPoints, _groupHTeam4LPoints;

    public int _groupGTeam1GDPoints, _groupGTeam2GDPoints, _groupGTeam3GDPoints, _groupGTeam4GDPoints;
    public int _groupHTeam1GDPoints, _groupHTeam2GDPoints, _groupHTeam3GDPoints, _groupHTeam4GDPoints;

    public int _groupGTeam1PTSPoints, _groupGTeam2PTSPoints, _groupGTeam3PTSPoints, _groupGTeam4PTSPoints;
    public int _groupHTeam1PTSPoints, _groupHTeam2PTSPoints, _groupHTeam3PTSPoints, _groupHTeam4PTSPoints;


    /// <summary>
    /// Group selector kept as a public int for other scripts. The handlers below do not consult it,
    /// and each one writes to a fixed group and slot.
    /// </summary>
    public int _selectedGroup;

    /// <summary>
    /// Start and Update have empty bodies, so the fields keep their Inspector or default values (0
    /// for ints) until a handler or another script writes them.
    /// </summary>
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {


    }


    /// <summary>
    /// Writes group A, slot 1. Handler N maps to group index (N-1)/4 and slot (N-1)%4+1; for
    /// Team10, (10-1)/4 = 2 gives group C and 9%4+1 = 2 gives slot 2. Parameters arrive in the
    /// order M, L, W, GD, PTS but are assigned in the order M, W, L, GD, PTS. Every call replaces
    /// all five values, so a caller must pass running totals, not a single match result.
    /// </summary>
    public void Team1DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupATeam1MPoints = ipMp;
        _groupATeam1WPoints = ipWiP;
        _groupATeam1LPoints = ipLp;
        _groupATeam1GDPoints = ipGdP;
        _groupATeam1PTSPoints = ipPts;
    }
    /// <summary>
    /// Group A, slot 2, with the same argument order and overwrite behavior as Team1DataHandler.
    /// </summary>
    public void Team2DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupATeam2MPoints = ipMp;
        _groupATeam2WPoints = ipWiP;
        _groupATeam2LPoints = ipLp;
        _groupATeam2GDPoints = ipGdP;
        _groupATeam2PTSPoints = ipPts;
    }
    /// <summary>
    /// Group A, slot 3.
    /// </summary>
    public void Team3DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupATeam3MPoints = ipMp;
        _groupATeam3WPoints = ipWiP;
        _groupATeam3LPoints = ipLp;
        _groupATeam3GDPoints = ipGdP;
        _groupATeam3PTSPoints = ipPts;
    }
    /// <summary>
    /// Group A, slot 4, the last slot of group A; the next handler moves on to group B.
    /// </summary>
    public void Team4DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupATeam4MPoints = ipMp;
        _groupATeam4WPoints = ipWiP;
        _groupATeam4LPoints = ipLp;
        _groupATeam4GDPoints = ipGdP;
        _groupATeam4PTSPoints = ipPts;
    }
    /// <summary>
    /// Team5 starts group B: (5-1)/4 = 1 selects B, and (5-1)%4+1 = 1 selects slot 1.
    /// </summary>
    public void Team5DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupBTeam1MPoints = ipMp;
        _groupBTeam1WPoints = ipWiP;
        _groupBTeam1LPoints = ipLp;
        _groupBTeam1GDPoints = ipGdP;
        _groupBTeam1PTSPoints = ipPts;
    }
    public void Team6DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupBTeam2MPoints = ipMp;
        _groupBTeam2WPoints = ipWiP;
        _groupBTeam2LPoints = ipLp;
        _groupBTeam2GDPoints = ipGdP;
        _groupBTeam2PTSPoints = ipPts;
    }
    public void Team7DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupBTeam3MPoints = ipMp;
        _groupBTeam3WPoints = ipWiP;
        _groupBTeam3LPoints = ipLp;
        _groupBTeam3GDPoints = ipGdP;
        _groupBTeam3PTSPoints = ipPts;
    }
    public void Team8DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupBTeam4MPoints = ipMp;
        _groupBTeam4WPoints = ipWiP;
        _groupBTeam4LPoints = ipLp;
        _groupBTeam4GDPoints = ipGdP;
        _groupBTeam4PTSPoints = ipPts;
    }
    /// <summary>
    /// Team9 starts group C at slot 1, and Team10 to Team12 fill slots 2 to 4.
    /// </summary>
    public void Team9DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupCTeam1MPoints = ipMp;
        _groupCTeam1WPoints = ipWiP;
        _groupCTeam1LPoints = ipLp;
        _groupCTeam1GDPoints = ipGdP;
        _groupCTeam1PTSPoints = ipPts;
    }
    public void Team10DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupCTeam2MPoints = ipMp;
        _groupCTeam2WPoints = ipWiP;
        _groupCTeam2LPoints = ipLp;
        _groupCTeam2GDPoints = ipGdP;
        _groupCTeam2PTSPoints = ipPts;
    }
    public void Team11DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupCTeam3MPoints = ipMp;
        _groupCTeam3WPoints = ipWiP;
        _groupCTeam3LPoints = ipLp;
        _groupCTeam3GDPoints = ipGdP;
        _groupCTeam3PTSPoints = ipPts;
    }
    public void Team12DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupCTeam4MPoints = ipMp;
        _groupCTeam4WPoints = ipWiP;
        _groupCTeam4LPoints = ipLp;
        _groupCTeam4GDPoints = ipGdP;
        _groupCTeam4PTSPoints = ipPts;
    }
    /// <summary>
    /// Team13 starts group D, since (13-1)/4 = 3.
    /// </summary>
    public void Team13DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupDTeam1MPoints = ipMp;
        _groupDTeam1WPoints = ipWiP;
        _groupDTeam1LPoints = ipLp;
        _groupDTeam1GDPoints = ipGdP;
        _groupDTeam1PTSPoints = ipPts;
    }
    public void Team14DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupDTeam2MPoints = ipMp;
        _groupDTeam2WPoints = ipWiP;
        _groupDTeam2LPoints = ipLp;
        _groupDTeam2GDPoints = ipGdP;
        _groupDTeam2PTSPoints = ipPts;
    }
    public void Team15DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupDTeam3MPoints = ipMp;
        _groupDTeam3WPoints = ipWiP;
        _groupDTeam3LPoints = ipLp;
        _groupDTeam3GDPoints = ipGdP;
        _groupDTeam3PTSPoints = ipPts;
    }
    public void Team16DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupDTeam4MPoints = ipMp;
        _groupDTeam4WPoints = ipWiP;
        _groupDTeam4LPoints = ipLp;
        _groupDTeam4GDPoints = ipGdP;
        _groupDTeam4PTSPoints = ipPts;
    }
    /// <summary>
    /// Team17 starts group E, since (17-1)/4 = 4.
    /// </summary>
    public void Team17DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupETeam1MPoints = ipMp;
        _groupETeam1WPoints = ipWiP;
        _groupETeam1LPoints = ipLp;
        _groupETeam1GDPoints = ipGdP;
        _groupETeam1PTSPoints = ipPts;
    }
    public void Team18DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupETeam2MPoints = ipMp;
        _groupETeam2WPoints = ipWiP;
        _groupETeam2LPoints = ipLp;
        _groupETeam2GDPoints = ipGdP;
        _groupETeam2PTSPoints = ipPts;
    }
    public void Team19DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupETeam3MPoints = ipMp;
        _groupETeam3WPoints = ipWiP;
        _groupETeam3LPoints = ipLp;
        _groupETeam3GDPoints = ipGdP;
        _groupETeam3PTSPoints = ipPts;
    }
    public void Team20DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupETeam4MPoints = ipMp;
        _groupETeam4WPoints = ipWiP;
        _groupETeam4LPoints = ipLp;
        _groupETeam4GDPoints = ipGdP;
        _groupETeam4PTSPoints = ipPts;
    }
    /// <summary>
    /// Team21 starts group F, since (21-1)/4 = 5.
    /// </summary>
    public void Team21DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupFTeam1MPoints = ipMp;
        _groupFTeam1WPoints = ipWiP;
        _groupFTeam1LPoints = ipLp;
        _groupFTeam1GDPoints = ipGdP;
        _groupFTeam1PTSPoints = ipPts;
    }
    public void Team22DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupFTeam2MPoints = ipMp;
        _groupFTeam2WPoints = ipWiP;
        _groupFTeam2LPoints = ipLp;
        _groupFTeam2GDPoints = ipGdP;
        _groupFTeam2PTSPoints = ipPts;
    }
    public void Team23DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupFTeam3MPoints = ipMp;
        _groupFTeam3WPoints = ipWiP;
        _groupFTeam3LPoints = ipLp;
        _groupFTeam3GDPoints = ipGdP;
        _groupFTeam3PTSPoints = ipPts;
    }
    public void Team24DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupFTeam4MPoints = ipMp;
        _groupFTeam4WPoints = ipWiP;
        _groupFTeam4LPoints = ipLp;
        _groupFTeam4GDPoints = ipGdP;
        _groupFTeam4PTSPoints = ipPts;
    }
    /// <summary>
    /// Team25 starts group G, since (25-1)/4 = 6.
    /// </summary>
    public void Team25DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupGTeam1MPoints = ipMp;
        _groupGTeam1WPoints = ipWiP;
        _groupGTeam1LPoints = ipLp;
        _groupGTeam1GDPoints = ipGdP;
        _groupGTeam1PTSPoints = ipPts;
    }
    public void Team26DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupGTeam2MPoints = ipMp;
        _groupGTeam2WPoints = ipWiP;
        _groupGTeam2LPoints = ipLp;
        _groupGTeam2GDPoints = ipGdP;
        _groupGTeam2PTSPoints = ipPts;
    }
    public void Team27DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupGTeam3MPoints = ipMp;
        _groupGTeam3WPoints = ipWiP;
        _groupGTeam3LPoints = ipLp;
        _groupGTeam3GDPoints = ipGdP;
        _groupGTeam3PTSPoints = ipPts;
    }
    public void Team28DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupGTeam4MPoints = ipMp;
        _groupGTeam4WPoints = ipWiP;
        _groupGTeam4LPoints = ipLp;
        _groupGTeam4GDPoints = ipGdP;
        _groupGTeam4PTSPoints = ipPts;
    }
    /// <summary>
    /// Team29 starts group H, since (29-1)/4 = 7, the highest group index.
    /// </summary>
    public void Team29DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupHTeam1MPoints = ipMp;
        _groupHTeam1WPoints = ipWiP;
        _groupHTeam1LPoints = ipLp;
        _groupHTeam1GDPoints = ipGdP;
        _groupHTeam1PTSPoints = ipPts;
    }
    public void Team30DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupHTeam2MPoints = ipMp;
        _groupHTeam2WPoints = ipWiP;
        _groupHTeam2LPoints = ipLp;
        _groupHTeam2GDPoints = ipGdP;
        _groupHTeam2PTSPoints = ipPts;
    }
    public void Team31DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupHTeam3MPoints = ipMp;
        _groupHTeam3WPoints = ipWiP;
        _groupHTeam3LPoints = ipLp;
        _groupHTeam3GDPoints = ipGdP;
        _groupHTeam3PTSPoints = ipPts;
    }
    /// <summary>
    /// Team32 is the final slot, group H slot 4: (32-1)/4 = 7 and 31%4+1 = 4. No handler goes past
    /// 32, so any extra group would need its own fields and methods.
    /// </summary>
    public void Team32DataHandler(int ipMp, int ipLp, int ipWiP, int ipGdP, int ipPts)
    {
        _groupHTeam4MPoints = ipMp;
        _groupHTeam4WPoints = ipWiP;
        _groupHTeam4LPoints = ipLp;
        _groupHTeam4GDPoints = ipGdP;
        _groupHTeam4PTSPoints = ipPts;
    }

}
