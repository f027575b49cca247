/*
 * Moves one contact's personal profile between a Model.c.c_mackay object and the database through
 * SQLHelper, giving the helper a procedure name and a typed parameter array. Add and Update each
 * build their array in a fixed order and copy the model's fields into it by array index. Each then
 * returns whatever bool SQLHelper.RunQuery gives back. The two arrays differ only in that Add
 * carries @setdate, so Update never passes a value for it. GetModel runs a procedure that yields a
 * result table plus an output bit. It always fills a few contact-level fields from the first row,
 * fills the full profile only when the bit is false, and hands the bit back through its ref
 * argument. The class has no fields, so its methods share no state and may be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL.c
{
    /// <summary>
    /// 个人客户——麦凯档案 的数据访问接口
    /// </summary>
    public class c_mackay
    {

        /// <summary>
        /// 添加麦凯个人档案
        /// </summary>
        public bool Add(Model.c.c_mackay model)
        {
            // Declares every parameter Add sends, with its SQL type and size. Position is what
            // ties each entry to a model field, because the assignments below index this array by
            // number, not by parameter name. For the NVarChar entries the size counts characters,
            // and with Size set SqlClient sends at most that many, so a longer string is cut short
            // rather than rejected. The array holds 106 entries, slots 0 through 105, one more
            // than Update's because of @setdate. The Int size of 4 has no effect, since Int is
            // fixed-length.
            SqlParameter[] parameters =
		  {
			    new SqlParameter("@contactid", SqlDbType.Int, 4),
				new SqlParameter("@nickname", SqlDbType.NVarChar,20),
				new SqlParameter("@jobtitle", SqlDbType.NVarChar,30),
				new SqlParameter("@placebirth", SqlDbType.NVarChar,50),
                new SqlParameter("@origo", SqlDbType.NVarChar,20),
                new SqlParameter("@height", SqlDbType.NVarChar,20),
                new SqlParameter("@weight", SqlDbType.NVarChar,20),
                new SqlParameter("@fiveorgans", SqlDbType.NVarChar,1000),
                new SqlParameter("@hightschool", SqlDbType.NVarChar,1000),
                new SqlParameter("@college", SqlDbType.NVarChar,200),
                new SqlParameter("@graduationdate", SqlDbType.NVarChar,50),
                new SqlParameter("@degree", SqlDbType.NVarChar,50),
                new SqlParameter("@awards", SqlDbType.NVarChar, 1000),
                new SqlParameter("@institute", SqlDbType.NVarChar, 1000),
                new SqlParameter("@sorority", SqlDbType.NVarChar, 200),
                new SqlParameter("@goodsport", SqlDbType.NVarChar, 200),
                new SqlParameter("@association", SqlDbType.NVarChar, 500),
                new SqlParameter("@minddegree", SqlDbType.NVarChar,50),
                new SqlParameter("@edubackground", SqlDbType.NVarChar,1000),
                new SqlParameter("@army", SqlDbType.NVarChar,100),
                new SqlParameter("@permanentgrade", SqlDbType.NVarChar,100),
                new SqlParameter("@armyattitude", SqlDbType.NVarChar,1000),
                new SqlParameter("@maritalstatus", SqlDbType.NVarChar,20),
                new SqlParameter("@spousename", SqlDbType.NVarChar,20),
                new SqlParameter("@spouseedu", SqlDbType.NVarChar,50),
                new SqlParameter("@spouseinter", SqlDbType.NVarChar,1000),
                new SqlParameter("@anniversay", SqlDbType.NVarChar,50),
                new SqlParameter("@childrens", SqlDbType.NVarChar, 1000),
                new SqlParameter("@custody", SqlDbType.NVarChar,50),
                new SqlParameter("@childrensedu", SqlDbType.NVarChar, 1000),
                new SqlParameter("@childrenhobby", SqlDbType.NVarChar, 1000),
                new SqlParameter("@lastwork", SqlDbType.NVarChar, 100),
                new SqlParameter("@lastcompany", SqlDbType.NVarChar,200),
                new SqlParameter("@lastcomaddress", SqlDbType.NVarChar, 200),
                new SqlParameter("@employdate", SqlDbType.NVarChar,50),
                new SqlParameter("@employbusiness", SqlDbType.NVarChar,50),
                new SqlParameter("@nowlastbusiness", SqlDbType.NVarChar,50),
                new SqlParameter("@nowemploydate", SqlDbType.NVarChar,50),
                new SqlParameter("@statusinoffice", SqlDbType.NVarChar, 100),
                new SqlParameter("@tradeblock", SqlDbType.NVarChar,100),
                new SqlParameter("@tradebusiness", SqlDbType.NVarChar,50),
                new SqlParameter("@haveadviser", SqlDbType.NVarChar,50),
                new SqlParameter("@otherbiz", SqlDbType.NVarChar, 500),
                new SqlParameter("@relations", SqlDbType.NVarChar,50),
                new SqlParameter("@reasons", SqlDbType.NVarChar,500),
                new SqlParameter("@custunderstand", SqlDbType.NVarChar ,1000),
                new SqlParameter("@connections", SqlDbType.NVarChar,100),
                new SqlParameter("@ralationproperty", SqlDbType.NVarChar,100),
                new SqlParameter("@custattitude", SqlDbType.NVarChar,500),
                new SqlParameter("@custlongtarget", SqlDbType.NVarChar,1000),
                new SqlParameter("@custshorttarget", SqlDbType.NVarChar,1000),
                new SqlParameter("@prospectjudge", SqlDbType.NVarChar,500),
                new SqlParameter("@thinkfuture", SqlDbType.NVarChar,500),
                new SqlParameter("@thinkwhy", SqlDbType.NVarChar,1000),
                new SqlParameter("@privateclub", SqlDbType.NVarChar,200),
                new SqlParameter("@joinpartyactive", SqlDbType.NVarChar,200),
                new SqlParameter("@party", SqlDbType.NVarChar,200),
                new SqlParameter("@partyforcust", SqlDbType.NVarChar,1000),
                new SqlParameter("@likeactivity", SqlDbType.NVarChar,50),
                new SqlParameter("@howjoin", SqlDbType.NVarChar,500),
                new SqlParameter("@religion", SqlDbType.NVarChar,50),
                new SqlParameter("@likereligion", SqlDbType.NVarChar,30),
                new SqlParameter("@custsecret", SqlDbType.NVarChar, 1000),
                new SqlParameter("@subjectadvise", SqlDbType.NVarChar, 1000),
                new SqlParameter("@casehistory", SqlDbType.NVarChar, 1000),
                new SqlParameter("@drinkhabit", SqlDbType.NVarChar, 50),
                new SqlParameter("@drinkcategory", SqlDbType.NVarChar, 100),
                new SqlParameter("@opposedrink", SqlDbType.NVarChar,50),
                new SqlParameter("@smoking", SqlDbType.NVarChar,50),
                new SqlParameter("@opposesmoke", SqlDbType.NVarChar, 50),
                new SqlParameter("@lunchplace", SqlDbType.NVarChar, 200),
                new SqlParameter("@supperplace", SqlDbType.NVarChar, 200),
                new SqlParameter("@cuisine", SqlDbType.NVarChar,200),
                new SqlParameter("@opposespringfor", SqlDbType.NVarChar, 50),
                new SqlParameter("@entertainment", SqlDbType.NVarChar, 500),
                new SqlParameter("@readbooks", SqlDbType.NVarChar, 200),
                new SqlParameter("@vacationway", SqlDbType.NVarChar, 200),
                new SqlParameter("@viewsport", SqlDbType.NVarChar, 200),
                new SqlParameter("@carlabel", SqlDbType.NVarChar, 50),
                new SqlParameter("@talksubject", SqlDbType.NVarChar, 100),
                new SqlParameter("@attentioner", SqlDbType.NVarChar,100),
                new SqlParameter("@howattention", SqlDbType.NVarChar, 500),
                new SqlParameter("@describecust", SqlDbType.NVarChar,500),
                new SqlParameter("@custachievenment", SqlDbType.NVarChar, 500),
                new SqlParameter("@privatorlongtarget", SqlDbType.NVarChar, 1000),
                new SqlParameter("@privatorshorttarget", SqlDbType.NVarChar,1000),
                new SqlParameter("@morality", SqlDbType.NVarChar, 500),
                new SqlParameter("@custfeelcharge", SqlDbType.NVarChar, 100),
                new SqlParameter("@chargecontents", SqlDbType.NVarChar, 500),
                new SqlParameter("@changehabit", SqlDbType.NVarChar, 100),
                new SqlParameter("@somebodyadvise", SqlDbType.NVarChar, 50),
                new SqlParameter("@egocentricity", SqlDbType.NVarChar, 100),
                new SqlParameter("@moralityfeel", SqlDbType.NVarChar,50),
                new SqlParameter("@keyquestion", SqlDbType.NVarChar,1000),
                new SqlParameter("@custimportent", SqlDbType.NVarChar, 1000),
                new SqlParameter("@conflict", SqlDbType.NVarChar, 1000),
                new SqlParameter("@hoarkae", SqlDbType.NVarChar,1000),
                new SqlParameter("@competition", SqlDbType.NVarChar, 1000),
                new SqlParameter("@otherremark", SqlDbType.NVarChar, 2000),
                new SqlParameter("@setdate", SqlDbType.SmallDateTime),
                new SqlParameter("@updatetime", SqlDbType.SmallDateTime),
                new SqlParameter("@myname", SqlDbType.NVarChar, 20),
                new SqlParameter("@privateaddress",SqlDbType.NVarChar,200),
                new SqlParameter("@privatephone",SqlDbType.VarChar,100),
                new SqlParameter("@birthday", SqlDbType.SmallDateTime),
                new SqlParameter("@business",SqlDbType.NVarChar,30)
              
            };

            // Each assignment pairs slot n with one model field, in exactly the declaration order
            // above. Inserting or removing a parameter in the middle shifts every later slot. For
            // example, a new entry placed just before @setdate would take slot 99, so
            // model.setdate would land on the new parameter and every value after it would be one
            // place off.
            parameters[0].Value = model.contactid;
            parameters[1].Value = model.nickname;
            parameters[2].Value = model.jobtitle;
            parameters[3].Value = model.placebirth;
            parameters[4].Value = model.origo;
            // Height and weight are declared NVarChar(20), so the database side receives them as
            // text of at most 20 characters, not as numbers.
            parameters[5].Value = model.height;
            parameters[6].Value = model.weight;
            parameters[7].Value = model.fiveorgans;
            parameters[8].Value = model.hightschool;
            parameters[9].Value = model.college;
            // The graduation date, like the anniversary and the employment dates further down, is
            // declared NVarChar(50). It is carried as text and is never checked or parsed as a
            // date on this side.
            parameters[10].Value = model.graduationdate;
            parameters[11].Value = model.degree;
            parameters[12].Value = model.awards;
            parameters[13].Value = model.institute;
            parameters[14].Value = model.sorority;
            parameters[15].Value = model.goodsport;
            parameters[16].Value = model.association;
            parameters[17].Value = model.minddegree;
            parameters[18].Value = model.edubackground;
            parameters[19].Value = model.army;
            parameters[20].Value = model.permanentgrade;
            parameters[21].Value = model.armyattitude;
            parameters[22].Value = model.maritalstatus;
            // The spouse's name gets only 20 characters, the same limit as nickname and myname, so
            // longer input is cut at the twentieth character when sent.
            parameters[23].Value = model.spousename;
            parameters[24].Value = model.spouseedu;
            parameters[25].Value = model.spouseinter;
            parameters[26].Value = model.anniversay;
            parameters[27].Value = model.childrens;
            parameters[28].Value = model.custody;
            parameters[29].Value = model.childrensedu;
            parameters[30].Value = model.childrenhobby;
            parameters[31].Value = model.lastwork;
            parameters[32].Value = model.lastcompany;
            parameters[33].Value = model.lastcomaddress;
            parameters[34].Value = model.employdate;
            parameters[35].Value = model.employbusiness;
            parameters[36].Value = model.nowlastbusiness;
            parameters[37].Value = model.nowemploydate;
            parameters[38].Value = model.statusinoffice;
            parameters[39].Value = model.tradeblock;
            parameters[40].Value = model.tradebusiness;
            parameters[41].Value = model.haveadviser;
            parameters[42].Value = model.otherbiz;
            parameters[43].Value = model.relations;
            parameters[44].Value = model.reasons;
            // The long free-text fields such as this one allow 1000 characters. Only otherremark,
            // at 2000, allows more.
            parameters[45].Value = model.custunderstand;
            parameters[46].Value = model.connections;
            parameters[47].Value = model.ralationproperty;
            parameters[48].Value = model.custattitude;
            parameters[49].Value = model.custlongtarget;
            parameters[50].Value = model.custshorttarget;
            parameters[51].Value = model.prospectjudge;
            parameters[52].Value = model.thinkfuture;
            parameters[53].Value = model.thinkwhy;
            parameters[54].Value = model.privateclub;
            parameters[55].Value = model.joinpartyactive;
            parameters[56].Value = model.party;
            parameters[57].Value = model.partyforcust;
            parameters[58].Value = model.likeactivity;
            parameters[59].Value = model.howjoin;
            parameters[60].Value = model.religion;
            parameters[61].Value = model.likereligion;
            parameters[62].Value = model.custsecret;
            parameters[63].Value = model.subjectadvise;
            parameters[64].Value = model.casehistory;
            parameters[65].Value = model.drinkhabit;
            parameters[66].Value = model.drinkcategory;
            parameters[67].Value = model.opposedrink;
            parameters[68].Value = model.smoking;
            parameters[69].Value = model.opposesmoke;
            parameters[70].Value = model.lunchplace;
            parameters[71].Value = model.supperplace;
            parameters[72].Value = model.cuisine;
            parameters[73].Value = model.opposespringfor;
            parameters[74].Value = model.entertainment;
            parameters[75].Value = model.readbooks;
            parameters[76].Value = model.vacationway;
            parameters[77].Value = model.viewsport;
            parameters[78].Value = model.carlabel;
            parameters[79].Value = model.talksubject;
            parameters[80].Value = model.attentioner;
            parameters[81].Value = model.howattention;
            parameters[82].Value = model.describecust;
            parameters[83].Value = model.custachievenment;
            parameters[84].Value = model.privatorlongtarget;
            parameters[85].Value = model.privatorshorttarget;
            parameters[86].Value = model.morality;
            parameters[87].Value = model.custfeelcharge;
            parameters[88].Value = model.chargecontents;
            parameters[89].Value = model.changehabit;
            parameters[90].Value = model.somebodyadvise;
            parameters[91].Value = model.egocentricity;
            parameters[92].Value = model.moralityfeel;
            parameters[93].Value = model.keyquestion;
            parameters[94].Value = model.custimportent;
            parameters[95].Value = model.conflict;
            parameters[96].Value = model.hoarkae;
            parameters[97].Value = model.competition;
            parameters[98].Value = model.otherremark;
            // setdate is sent only by Add. Update has no slot for it, so a later Update cannot
            // pass a new value for this column.
            parameters[99].Value = model.setdate;
            // setdate and updatetime are SmallDateTime. The server keeps them only to the minute
            // and over a narrower range than .NET DateTime, so a model value outside that range
            // cannot be stored through this call.
            parameters[100].Value = model.updatetime;
            parameters[101].Value = model.myname;
            parameters[102].Value = model.privateaddress;
            // privatephone is the one VarChar among the text parameters. It travels as non-Unicode
            // text, so characters missing from the server's code page do not survive, unlike in
            // the NVarChar fields around it.
            parameters[103].Value = model.privatephone;
            // birthday is a SmallDateTime like the two time stamps. GetModel reads it back only
            // when the column is not DBNull.
            parameters[104].Value = model.birthday;
            // business is the last slot, 105. GetModel returns it trimmed on both of its branches,
            // together with the other contact-level fields.
            parameters[105].Value = model.business;
          
            // Passes the procedure name and the filled array to SQLHelper.RunQuery and returns the
            // helper's bool unchanged. Add neither inspects the result nor catches anything, so
            // what true and false mean is decided by the helper.
            return SQLHelper.RunQuery("UP_c_mackay_ADD", parameters);
        }


        /// <summary>
        /// 更新麦凯个人档案
        /// </summary>
        public bool Update(Model.c.c_mackay model)
        {
            // Update's array has 105 entries, slots 0 through 104. It matches Add's declaration
            // entry for entry through @otherremark at slot 98 and then leaves out @setdate, so
            // @updatetime sits at 99 here instead of 100.
            SqlParameter[] parameters =
		  {
			    new SqlParameter("@contactid", SqlDbType.Int, 4),
				new SqlParameter("@nickname", SqlDbType.NVarChar,20),
				new SqlParameter("@jobtitle", SqlDbType.NVarChar,30),
				new SqlParameter("@placebirth", SqlDbType.NVarChar,50),
                new SqlParameter("@origo", SqlDbType.NVarChar,20),
                new SqlParameter("@height", SqlDbType.NVarChar,20),
                new SqlParameter("@weight", SqlDbType.NVarChar,20),
                new SqlParameter("@fiveorgans", SqlDbType.NVarChar,1000),
                new SqlParameter("@hightschool", SqlDbType.NVarChar,1000),
                new SqlParameter("@college", SqlDbType.NVarChar,200),
                new SqlParameter("@graduationdate", SqlDbType.NVarChar,50),
                new SqlParameter("@degree", SqlDbType.NVarChar,50),
                new SqlParameter("@awards", SqlDbType.NVarChar, 1000),
                new SqlParameter("@institute", SqlDbType.NVarChar, 1000),
                new SqlParameter("@sorority", SqlDbType.NVarChar, 200),
                new SqlParameter("@goodsport", SqlDbType.NVarChar, 200),
                new SqlParameter("@association", SqlDbType.NVarChar, 500),
                new SqlParameter("@minddegree", SqlDbType.NVarChar,50),
                new SqlParameter("@edubackground", SqlDbType.NVarChar,1000),
                new SqlParameter("@army", SqlDbType.NVarChar,100),
                new SqlParameter("@permanentgrade", SqlDbType.NVarChar,100),
                new SqlParameter("@armyattitude", SqlDbType.NVarChar,1000),
                new SqlParameter("@maritalstatus", SqlDbType.NVarChar,20),
                new SqlParameter("@spousename", SqlDbType.NVarChar,20),
                new SqlParameter("@spouseedu", SqlDbType.NVarChar,50),
                new SqlParameter("@spouseinter", SqlDbType.NVarChar,1000),
                new SqlParameter("@anniversay", SqlDbType.NVarChar,50),
                new SqlParameter("@childrens", SqlDbType.NVarChar, 1000),
                new SqlParameter("@custody", SqlDbType.NVarChar,50),
                new SqlParameter("@childrensedu", SqlDbType.NVarChar, 1000),
                new SqlParameter("@childrenhobby", SqlDbType.NVarChar, 1000),
                new SqlParameter("@lastwork", SqlDbType.NVarChar, 100),
                new SqlParameter("@lastcompany", SqlDbType.NVarChar,200),
                new SqlParameter("@lastcomaddress", SqlDbType.NVarChar, 200),
                new SqlParameter("@employdate", SqlDbType.NVarChar,50),
                new SqlParameter("@employbusiness", SqlDbType.NVarChar,50),
                new SqlParameter("@nowlastbusiness", SqlDbType.NVarChar,50),
                new SqlParameter("@nowemploydate", SqlDbType.NVarChar,50),
                new SqlParameter("@statusinoffice", SqlDbType.NVarChar, 100),
                new SqlParameter("@tradeblock", SqlDbType.NVarChar,100),
                new SqlParameter("@tradebusiness", SqlDbType.NVarChar,50),
                new SqlParameter("@haveadviser", SqlDbType.NVarChar,50),
                new SqlParameter("@otherbiz", SqlDbType.NVarChar, 500),
                new SqlParameter("@relations", SqlDbType.NVarChar,50),
                new SqlParameter("@reasons", SqlDbType.NVarChar,500),
                new SqlParameter("@custunderstand", SqlDbType.NVarChar ,1000),
                new SqlParameter("@connections", SqlDbType.NVarChar,100),
                new SqlParameter("@ralationproperty", SqlDbType.NVarChar,100),
                new SqlParameter("@custattitude", SqlDbType.NVarChar,500),
                new SqlParameter("@custlongtarget", SqlDbType.NVarChar,1000),
                new SqlParameter("@custshorttarget", SqlDbType.NVarChar,1000),
                new SqlParameter("@prospectjudge", SqlDbType.NVarChar,500),
                new SqlParameter("@thinkfuture", SqlDbType.NVarChar,500),
                new SqlParameter("@thinkwhy", SqlDbType.NVarChar,1000),
                new SqlParameter("@privateclub", SqlDbType.NVarChar,200),
                new SqlParameter("@joinpartyactive", SqlDbType.NVarChar,200),
                new SqlParameter("@party", SqlDbType.NVarChar,200),
                new SqlParameter("@partyforcust", SqlDbType.NVarChar,1000),
                new SqlParameter("@likeactivity", SqlDbType.NVarChar,50),
                new SqlParameter("@howjoin", SqlDbType.NVarChar,500),
                new SqlParameter("@religion", SqlDbType.NVarChar,50),
                new SqlParameter("@likereligion", SqlDbType.NVarChar,30),
                new SqlParameter("@custsecret", SqlDbType.NVarChar, 1000),
                new SqlParameter("@subjectadvise", SqlDbType.NVarChar, 1000),
                new SqlParameter("@casehistory", SqlDbType.NVarChar, 1000),
                new SqlParameter("@drinkhabit", SqlDbType.NVarChar, 50),
                new SqlParameter("@drinkcategory", SqlDbType.NVarChar, 100),
                new SqlParameter("@opposedrink", SqlDbType.NVarChar,50),
                new SqlParameter("@smoking", SqlDbType.NVarChar,50),
                new SqlParameter("@opposesmoke", SqlDbType.NVarChar, 50),
                new SqlParameter("@lunchplace", SqlDbType.NVarChar, 200),
                new SqlParameter("@supperplace", SqlDbType.NVarChar, 200),
                new SqlParameter("@cuisine", SqlDbType.NVarChar,200),
                new SqlParameter("@opposespringfor", SqlDbType.NVarChar, 50),
                new SqlParameter("@entertainment", SqlDbType.NVarChar, 500),
                new SqlParameter("@readbooks", SqlDbType.NVarChar, 200),
                new SqlParameter("@vacationway", SqlDbType.NVarChar, 200),
                new SqlParameter("@viewsport", SqlDbType.NVarChar, 200),
                new SqlParameter("@carlabel", SqlDbType.NVarChar, 50),
                new SqlParameter("@talksubject", SqlDbType.NVarChar, 100),
                new SqlParameter("@attentioner", SqlDbType.NVarChar,100),
                new SqlParameter("@howattention", SqlDbType.NVarChar, 500),
                new SqlParameter("@describecust", SqlDbType.NVarChar,500),
                new SqlParameter("@custachievenment", SqlDbType.NVarChar, 500),
                new SqlParameter("@privatorlongtarget", SqlDbType.NVarChar, 1000),
                new SqlParameter("@privatorshorttarget", SqlDbType.NVarChar,1000),
                new SqlParameter("@morality", SqlDbType.NVarChar, 500),
                new SqlParameter("@custfeelcharge", SqlDbType.NVarChar, 100),
                new SqlParameter("@chargecontents", SqlDbType.NVarChar, 500),
                new SqlParameter("@changehabit", SqlDbType.NVarChar, 100),
                new SqlParameter("@somebodyadvise", SqlDbType.NVarChar, 50),
                new SqlParameter("@egocentricity", SqlDbType.NVarChar, 100),
                new SqlParameter("@moralityfeel", SqlDbType.NVarChar,50),
                new SqlParameter("@keyquestion", SqlDbType.NVarChar,1000),
                new SqlParameter("@custimportent", SqlDbType.NVarChar, 1000),
                new SqlParameter("@conflict", SqlDbType.NVarChar, 1000),
                new SqlParameter("@hoarkae", SqlDbType.NVarChar,1000),
                new SqlParameter("@competition", SqlDbType.NVarChar, 1000),
                new SqlParameter("@otherremark", SqlDbType.NVarChar, 2000),
                new SqlParameter("@updatetime", SqlDbType.SmallDateTime),
                new SqlParameter("@myname", SqlDbType.NVarChar, 20),
                new SqlParameter("@privateaddress",SqlDbType.NVarChar,200),
                new SqlParameter("@privatephone",SqlDbType.VarChar,100),
                new SqlParameter("@birthday", SqlDbType.SmallDateTime),
                new SqlParameter("@business",SqlDbType.NVarChar,30)
            };
        
            // Slots 0 through 98 bind the same fields at the same indices as in Add. A change to
            // one of these shared fields has to be made in both methods, at the same position in
            // both the declaration and the assignments.
            parameters[0].Value = model.contactid;
            parameters[1].Value = model.nickname;
            parameters[2].Value = model.jobtitle;
            parameters[3].Value = model.placebirth;
            parameters[4].Value = model.origo;
            parameters[5].Value = model.height;
            parameters[6].Value = model.weight;
            parameters[7].Value = model.fiveorgans;
            parameters[8].Value = model.hightschool;
            parameters[9].Value = model.college;
            parameters[10].Value = model.graduationdate;
            parameters[11].Value = model.degree;
            parameters[12].Value = model.awards;
            parameters[13].Value = model.institute;
            parameters[14].Value = model.sorority;
            parameters[15].Value = model.goodsport;
            parameters[16].Value = model.association;
            parameters[17].Value = model.minddegree;
            parameters[18].Value = model.edubackground;
            parameters[19].Value = model.army;
            parameters[20].Value = model.permanentgrade;
            parameters[21].Value = model.armyattitude;
            parameters[22].Value = model.maritalstatus;
            parameters[23].Value = model.spousename;
            parameters[24].Value = model.spouseedu;
            parameters[25].Value = model.spouseinter;
            parameters[26].Value = model.anniversay;
            parameters[27].Value = model.childrens;
            parameters[28].Value = model.custody;
            parameters[29].Value = model.childrensedu;
            parameters[30].Value = model.childrenhobby;
            parameters[31].Value = model.lastwork;
            parameters[32].Value = model.lastcompany;
            parameters[33].Value = model.lastcomaddress;
            parameters[34].Value = model.employdate;
            parameters[35].Value = model.employbusiness;
            parameters[36].Value = model.nowlastbusiness;
            parameters[37].Value = model.nowemploydate;
            parameters[38].Value = model.statusinoffice;
            parameters[39].Value = model.tradeblock;
            parameters[40].Value = model.tradebusiness;
            parameters[41].Value = model.haveadviser;
            parameters[42].Value = model.otherbiz;
            parameters[43].Value = model.relations;
            parameters[44].Value = model.reasons;
            parameters[45].Value = model.custunderstand;
            parameters[46].Value = model.connections;
            parameters[47].Value = model.ralationproperty;
            parameters[48].Value = model.custattitude;
            parameters[49].Value = model.custlongtarget;
            parameters[50].Value = model.custshorttarget;
            parameters[51].Value = model.prospectjudge;
            parameters[52].Value = model.thinkfuture;
            parameters[53].Value = model.thinkwhy;
            parameters[54].Value = model.privateclub;
            parameters[55].Value = model.joinpartyactive;
            parameters[56].Value = model.party;
            parameters[57].Value = model.partyforcust;
            parameters[58].Value = model.likeactivity;
            parameters[59].Value = model.howjoin;
            parameters[60].Value = model.religion;
            parameters[61].Value = model.likereligion;
            parameters[62].Value = model.custsecret;
            parameters[63].Value = model.subjectadvise;
            parameters[64].Value = model.casehistory;
            parameters[65].Value = model.drinkhabit;
            parameters[66].Value = model.drinkcategory;
            parameters[67].Value = model.opposedrink;
            parameters[68].Value = model.smoking;
            parameters[69].Value = model.opposesmoke;
            parameters[70].Value = model.lunchplace;
            parameters[71].Value = model.supperplace;
            parameters[72].Value = model.cuisine;
            parameters[73].Value = model.opposespringfor;
            parameters[74].Value = model.entertainment;
            parameters[75].Value = model.readbooks;
            parameters[76].Value = model.vacationway;
            parameters[77].Value = model.viewsport;
            parameters[78].Value = model.carlabel;
            parameters[79].Value = model.talksubject;
            parameters[80].Value = model.attentioner;
            parameters[81].Value = model.howattention;
            parameters[82].Value = model.describecust;
            parameters[83].Value = model.custachievenment;
            parameters[84].Value = model.privatorlongtarget;
            parameters[85].Value = model.privatorshorttarget;
            parameters[86].Value = model.morality;
            parameters[87].Value = model.custfeelcharge;
            parameters[88].Value = model.chargecontents;
            parameters[89].Value = model.changehabit;
            parameters[90].Value = model.somebodyadvise;
            parameters[91].Value = model.egocentricity;
            parameters[92].Value = model.moralityfeel;
            parameters[93].Value = model.keyquestion;
            parameters[94].Value = model.custimportent;
            parameters[95].Value = model.conflict;
            parameters[96].Value = model.hoarkae;
            parameters[97].Value = model.competition;
            // otherremark is the widest parameter, at 2000 characters.
            parameters[98].Value = model.otherremark;
            // From here on, the indices are one lower than in Add: updatetime is slot 99 here but
            // 100 there, and business is 104 here against 105. Copying an assignment line between
            // the two methods without renumbering it would bind a value to the wrong parameter, or
            // run past the end of this shorter array.
            parameters[99].Value = model.updatetime;
            parameters[100].Value = model.myname;
            parameters[101].Value = model.privateaddress;
            parameters[102].Value = model.privatephone;
            parameters[103].Value = model.birthday;
            // The final slot, 104, so this array is one entry shorter than Add's.
            parameters[104].Value = model.business;
          
            // Same call pattern as Add, with the update procedure's name. contactid leads the
            // array here as it does in Add, and the returned bool comes straight from the helper.
            return SQLHelper.RunQuery("UP_c_mackay_Update", parameters);
        }


        /// <summary>
        /// 获取对象实体。
        /// </summary>
        public Model.c.c_mackay GetModel(int contactid,ref bool IsAddOrUpdate )
        {
            // Only two parameters: the contact id going in and a Bit coming back out.
            SqlParameter[] parameters ={
                                        new SqlParameter("@contactid", SqlDbType.Int, 4),
                                        new SqlParameter("@IsAddOrUpdate", SqlDbType.Bit)
                                       };
            // contactid is the sole input. The Bit slot is given no value before the call.
            parameters[0].Value = contactid;
            // Marking slot 1 as Output lets the procedure hand back a flag alongside the result
            // table. Its Value is read from this same object after the helper has run, which is
            // why the array stays in a local and is tested again further down.
            parameters[1].Direction = ParameterDirection.Output;
            // The model is created before the query, but it is only returned when a row comes
            // back. On the empty path it is simply dropped.
            Model.c.c_mackay cmodel = new Allerex.SMS.Model.c.c_mackay();
            
            // The helper returns the procedure's result as a DataTable. Only the first row is ever
            // read, so any extra rows are ignored.
            DataTable dt = SQLHelper.RunProcedureTable("UP_c_mackay_GetModel", parameters);
            // A missing table or an empty one returns null before the flag is read. The ref
            // argument is then left exactly as the caller passed it, so callers should test the
            // result for null before relying on IsAddOrUpdate.
            if (dt == null || dt.Rows.Count == 0) 
                return null;

            // A DBNull column becomes an empty string through ToString, so this test skips a null
            // id and contactid keeps the model's default. A non-empty value that is not a whole
            // number makes int.Parse throw.
            if (dt.Rows[0]["contactid"].ToString() != "")
            {
                cmodel.contactid = int.Parse(dt.Rows[0]["contactid"].ToString());
            }

            // These contact-level columns are read on both branches and trimmed of surrounding
            // white space. A null column becomes an empty string. Each named column must exist in
            // the result, because DataRow's string indexer throws for an unknown column name.
            cmodel.name = dt.Rows[0]["name"].ToString().Trim();
            cmodel.custname = dt.Rows[0]["custname"].ToString().Trim();
            // address is read here, trimmed, on both branches. privateaddress is a separate column
            // read only on the full-profile branch.
            cmodel.address = dt.Rows[0]["address"].ToString().Trim();
            cmodel.phone = dt.Rows[0]["phone"].ToString().Trim();
            cmodel.business = dt.Rows[0]["business"].ToString().Trim();
            // privatephone is read and trimmed here even when the full profile is skipped, so it
            // is available on the early-return path as well.
            cmodel.privatephone = dt.Rows[0]["privatephone"].ToString().Trim();
            // birthday is compared with DBNull.Value directly, not through ToString, and
            // Convert.ToDateTime turns the stored date into a DateTime without a string step. When
            // the column is null, the model's birthday keeps its default.
            if (dt.Rows[0]["birthday"] != DBNull.Value)
                cmodel.birthday = Convert.ToDateTime(dt.Rows[0]["birthday"]);
            // The output bit is read only now, after the result table exists. Convert.ToBoolean
            // turns a null Value into false, so a flag that never came back sends control to the
            // full-profile branch below. True returns early with just the fields read above.
            if (Convert.ToBoolean(parameters[1].Value))
            {
                // On this branch the caller receives only contactid and the contact-level fields.
                // Every profile field stays at the model's default value.
                IsAddOrUpdate = true;
                return cmodel;
            }
            else
            {
                // The flag is copied out as false first, and then the remaining profile columns
                // are copied one by one. This branch therefore needs every one of those columns in
                // the result set.
                IsAddOrUpdate = false;
                // Unlike the contact-level fields above, these strings are not trimmed, so padding
                // stored in a column comes back as it is. Null columns still become empty strings
                // through ToString.
                cmodel.nickname = dt.Rows[0]["nickname"].ToString();
                cmodel.jobtitle = dt.Rows[0]["jobtitle"].ToString();
                cmodel.placebirth = dt.Rows[0]["placebirth"].ToString();
                cmodel.origo = dt.Rows[0]["origo"].ToString();
                cmodel.height = dt.Rows[0]["height"].ToString();
                cmodel.weight = dt.Rows[0]["weight"].ToString();
                cmodel.fiveorgans = dt.Rows[0]["fiveorgans"].ToString();
                // Column names read here match the parameter names Add and Update send without the
                // @ sign, for example hightschool and custachievenment, and must be kept in step
                // when any one of them is renamed.
                cmodel.hightschool = dt.Rows[0]["hightschool"].ToString();
                cmodel.college = dt.Rows[0]["college"].ToString();
                cmodel.graduationdate = dt.Rows[0]["graduationdate"].ToString();
                cmodel.degree = dt.Rows[0]["degree"].ToString();
                cmodel.awards = dt.Rows[0]["awards"].ToString();
                cmodel.institute = dt.Rows[0]["institute"].ToString();
                cmodel.sorority = dt.Rows[0]["sorority"].ToString();
                cmodel.goodsport = dt.Rows[0]["goodsport"].ToString();
                cmodel.association = dt.Rows[0]["association"].ToString();
                cmodel.minddegree = dt.Rows[0]["minddegree"].ToString();
                cmodel.edubackground = dt.Rows[0]["edubackground"].ToString();
                cmodel.army = dt.Rows[0]["army"].ToString();
                cmodel.permanentgrade = dt.Rows[0]["permanentgrade"].ToString();
                cmodel.armyattitude = dt.Rows[0]["armyattitude"].ToString();
                cmodel.maritalstatus = dt.Rows[0]["maritalstatus"].ToString();
                cmodel.spousename = dt.Rows[0]["spousename"].ToString();
                cmodel.spouseedu = dt.Rows[0]["spouseedu"].ToString();
                cmodel.spouseinter = dt.Rows[0]["spouseinter"].ToString();
                // The anniversary comes back as plain text, matching the NVarChar parameter that
                // sends it, so no date parsing happens here.
                cmodel.anniversay = dt.Rows[0]["anniversay"].ToString();
                cmodel.childrens = dt.Rows[0]["childrens"].ToString();
                cmodel.custody = dt.Rows[0]["custody"].ToString();
                cmodel.childrensedu = dt.Rows[0]["childrensedu"].ToString();
                cmodel.childrenhobby = dt.Rows[0]["childrenhobby"].ToString();
                cmodel.lastwork = dt.Rows[0]["lastwork"].ToString();
                cmodel.lastcompany = dt.Rows[0]["lastcompany"].ToString();
                cmodel.lastcomaddress = dt.Rows[0]["lastcomaddress"].ToString();
                // employdate and nowemploydate are likewise copied as strings, with no date
                // handling.
                cmodel.employdate = dt.Rows[0]["employdate"].ToString();
                cmodel.employbusiness = dt.Rows[0]["employbusiness"].ToString();
                cmodel.nowlastbusiness = dt.Rows[0]["nowlastbusiness"].ToString();
                cmodel.nowemploydate = dt.Rows[0]["nowemploydate"].ToString();
                cmodel.statusinoffice = dt.Rows[0]["statusinoffice"].ToString();
                cmodel.tradeblock = dt.Rows[0]["tradeblock"].ToString();
                cmodel.tradebusiness = dt.Rows[0]["tradebusiness"].ToString();
                cmodel.haveadviser = dt.Rows[0]["haveadviser"].ToString();
                cmodel.otherbiz = dt.Rows[0]["otherbiz"].ToString();
                cmodel.relations = dt.Rows[0]["relations"].ToString();
                cmodel.reasons = dt.Rows[0]["reasons"].ToString();
                cmodel.custunderstand = dt.Rows[0]["custunderstand"].ToString();
                cmodel.connections = dt.Rows[0]["connections"].ToString();
                cmodel.ralationproperty = dt.Rows[0]["ralationproperty"].ToString();
                cmodel.custattitude = dt.Rows[0]["custattitude"].ToString();
                cmodel.custlongtarget = dt.Rows[0]["custlongtarget"].ToString();
                cmodel.custshorttarget = dt.Rows[0]["custshorttarget"].ToString();
                cmodel.prospectjudge = dt.Rows[0]["prospectjudge"].ToString();
                cmodel.thinkfuture = dt.Rows[0]["thinkfuture"].ToString();
                cmodel.thinkwhy = dt.Rows[0]["thinkwhy"].ToString();
                cmodel.privateclub = dt.Rows[0]["privateclub"].ToString();
                cmodel.joinpartyactive = dt.Rows[0]["joinpartyactive"].ToString();
                cmodel.party = dt.Rows[0]["party"].ToString();
                cmodel.partyforcust = dt.Rows[0]["partyforcust"].ToString();
                cmodel.likeactivity = dt.Rows[0]["likeactivity"].ToString();
                cmodel.howjoin = dt.Rows[0]["howjoin"].ToString();
                cmodel.religion = dt.Rows[0]["religion"].ToString();
                cmodel.likereligion = dt.Rows[0]["likereligion"].ToString();
                cmodel.custsecret = dt.Rows[0]["custsecret"].ToString();
                cmodel.subjectadvise = dt.Rows[0]["subjectadvise"].ToString();
                cmodel.casehistory = dt.Rows[0]["casehistory"].ToString();
                cmodel.drinkhabit = dt.Rows[0]["drinkhabit"].ToString();
                cmodel.drinkcategory = dt.Rows[0]["drinkcategory"].ToString();
                cmodel.opposedrink = dt.Rows[0]["opposedrink"].ToString();
                cmodel.smoking = dt.Rows[0]["smoking"].ToString();
                cmodel.opposesmoke = dt.Rows[0]["opposesmoke"].ToString();
                cmodel.lunchplace = dt.Rows[0]["lunchplace"].ToString();
                cmodel.supperplace = dt.Rows[0]["supperplace"].ToString();
                cmodel.cuisine = dt.Rows[0]["cuisine"].ToString();
                cmodel.opposespringfor = dt.Rows[0]["opposespringfor"].ToString();
                cmodel.entertainment = dt.Rows[0]["entertainment"].ToString();
                cmodel.readbooks = dt.Rows[0]["readbooks"].ToString();
                cmodel.vacationway = dt.Rows[0]["vacationway"].ToString();
                cmodel.viewsport = dt.Rows[0]["viewsport"].ToString();
                cmodel.carlabel = dt.Rows[0]["carlabel"].ToString();
                cmodel.talksubject = dt.Rows[0]["talksubject"].ToString();
                cmodel.attentioner = dt.Rows[0]["attentioner"].ToString();
                cmodel.howattention = dt.Rows[0]["howattention"].ToString();
                cmodel.describecust = dt.Rows[0]["describecust"].ToString();
                cmodel.custachievenment = dt.Rows[0]["custachievenment"].ToString();
                cmodel.privatorlongtarget = dt.Rows[0]["privatorlongtarget"].ToString();
                cmodel.privatorshorttarget = dt.Rows[0]["privatorshorttarget"].ToString();
                cmodel.morality = dt.Rows[0]["morality"].ToString();
                cmodel.custfeelcharge = dt.Rows[0]["custfeelcharge"].ToString();
                cmodel.chargecontents = dt.Rows[0]["chargecontents"].ToString();
                cmodel.changehabit = dt.Rows[0]["changehabit"].ToString();
                cmodel.somebodyadvise = dt.Rows[0]["somebodyadvise"].ToString();
                cmodel.egocentricity = dt.Rows[0]["egocentricity"].ToString();
                cmodel.moralityfeel = dt.Rows[0]["moralityfeel"].ToString();
                cmodel.keyquestion = dt.Rows[0]["keyquestion"].ToString();
                cmodel.custimportent = dt.Rows[0]["custimportent"].ToString();
                cmodel.conflict = dt.Rows[0]["conflict"].ToString();
                cmodel.hoarkae = dt.Rows[0]["hoarkae"].ToString();
                cmodel.competition = dt.Rows[0]["competition"].ToString();
                // otherremark is copied whole, as returned. Its 2000-character limit applies only
                // when it is sent.
                cmodel.otherremark = dt.Rows[0]["otherremark"].ToString();
                // privateaddress is filled only on this branch and is not trimmed, while address
                // was trimmed above on both branches.
                cmodel.privateaddress = dt.Rows[0]["privateaddress"].ToString();
                // setdate comes back through a string round trip. ToString formats the stored date
                // with the current culture and DateTime.Parse reads it back with that same
                // culture, so both steps must run under one culture setting. An empty string means
                // the column was null, and the model keeps its default.
                if (dt.Rows[0]["setdate"].ToString() != "")
                {
                    cmodel.setdate = DateTime.Parse(dt.Rows[0]["setdate"].ToString());
                }
                // updatetime follows the same null test and culture-dependent round trip as
                // setdate. A null column leaves the model's value untouched.
                if (dt.Rows[0]["updatetime"].ToString() != "")
                {
                    cmodel.updatetime = DateTime.Parse(dt.Rows[0]["updatetime"].ToString());
                }
                // myname is read last and not trimmed. Add and Update both send it back as
                // NVarChar(20).
                cmodel.myname = dt.Rows[0]["myname"].ToString();
                // The fully filled model is returned with IsAddOrUpdate already set to false. Any
                // column read as null has become an empty string, or left its date field at the
                // default.
                return cmodel;
            }


        }

      
    }
}
