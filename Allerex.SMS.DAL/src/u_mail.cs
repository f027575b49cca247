/*
 * Data access for u_mail mail-account rows and their sending log. Add, Update and Delete maintain
 * the account settings. GetList exports them along with counters (todaynum, totalnum, errornum,
 * sendTime) that this class never writes directly. AddMailContent records one send attempt against
 * a contact and a mail account. GetEmailCountByUserId runs a caller-built scalar query.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// ˝æ›∑√Œ ¿‡°£
	/// </summary>
	public class u_mail
	{
		public u_mail()
		{}
		#region  ∑Ω∑®

		/// <summary>
		/// ∑™ªÿ¿‡∂‘œÛ
		/// </summary>
		/// <param name="model">¿‡∂‘œÛ</param>
		public int Add(Allerex.SMS.Model.u_mail model)
		{
			// @mailID has no size argument, unlike the other Int parameters, and serves as the
			// output key.
			SqlParameter[] parameters ={
									   new SqlParameter("@mailID",SqlDbType.Int),
									   new SqlParameter("@smtpServer",SqlDbType.NVarChar,50),
									   new SqlParameter("@SMTPPort",SqlDbType.Int,4),
									   new SqlParameter("@IsESMTP",SqlDbType.Bit,1),
									   new SqlParameter("@username",SqlDbType.NVarChar,50),
									   new SqlParameter("@pwd",SqlDbType.NVarChar,20),
									   new SqlParameter("@Email",SqlDbType.NVarChar,50),
									   new SqlParameter("@userid",SqlDbType.Int,4)};
			
			parameters[0].Direction=ParameterDirection.Output;
			parameters[1].Value = model.smtpServer;
			parameters[2].Value = model.SMTPPort;
			parameters[3].Value = model.IsESMTP;
			parameters[4].Value = model.username;
			parameters[5].Value = model.pwd;
			parameters[6].Value = model.Email;
			parameters[7].Value = model.userid;

            int o =-1;
            SQLHelper.RunProcedure("UP_u_mail_ADD", parameters, out o);
            // DBNull output stringifies to empty and maps to -1; any other value is unboxed to
            // int.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
			
		}
		/// <summary>
		/// ∏¸–¬“ª∏ˆ ˝æ›
		/// </summary>
		public bool Update(Allerex.SMS.Model.u_mail model)
		{
			
			// userid is not among the update parameters, so an account keeps the owner set at Add.
			SqlParameter[] parameters = {
					new SqlParameter("@mailID", SqlDbType.Int,4),
					new SqlParameter("@smtpServer", SqlDbType.NVarChar,50),
					new SqlParameter("@SMTPPort", SqlDbType.Int,4),
					new SqlParameter("@IsESMTP", SqlDbType.Bit,1),
					new SqlParameter("@username", SqlDbType.NVarChar,50),
					new SqlParameter("@pwd", SqlDbType.NVarChar,20),
					new SqlParameter("@Email", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.mailID;
			parameters[1].Value = model.smtpServer;
			parameters[2].Value = model.SMTPPort;
			parameters[3].Value = model.IsESMTP;
			parameters[4].Value = model.username;
			parameters[5].Value = model.pwd;
			parameters[6].Value = model.Email;
            // Uses RunQuery, which returns bool, unlike the Update methods that return
            // RunProcedure's int.
            return SQLHelper.RunQuery("UP_u_mail_Update", parameters);
		}

		/// <summary>
		/// …æ≥˝“ª¥¯ ˝æ›
		/// </summary>
		public bool Delete(string mailID)
		{
			
			return SQLHelper.DeleteList("u_mail", "mailID",mailID);
		}

		/// <summary>
		/// µº≥ˆ¡–±Ì¿‡ ˝æ›
		/// </summary>
	    public DataTable GetList(string strWhere)
		{
            // The counter columns appear only here and are filled outside this class's Add and
            // Update.
            return new Allerex.SMS.DAL.common.exportData().DataSource("mailID,smtpServer,SMTPPort, IsESMTP,username,pwd,Email,userid,todaynum,totalnum,errornum,sendTime", "u_mail", strWhere);
		}/// <summary>
        ///  ºÚµ•∑¢ ” ◊÷–¥≥œ
        /// </summary>
        public bool AddMailContent(Allerex.SMS.Model.c_contact model, int mailID,int errorID ,bool result)
        {
            // Ten contact fields from the c_contact model are followed by the mail account id, the
            // error value and the send result.
            SqlParameter[] parameters ={
										  new SqlParameter("@custid",SqlDbType.Int,4),
										  new SqlParameter("@contactmanid",SqlDbType.Int,4),
										  new SqlParameter("@userid",SqlDbType.Int,4),
										  new SqlParameter("@contents",SqlDbType.NVarChar,1000),
										  new SqlParameter("@contactype",SqlDbType.Int),
										  new SqlParameter("@objectid",SqlDbType.Int),
										  new SqlParameter("@objectype",SqlDbType.Int),
										  new SqlParameter("@stepid",SqlDbType.Int),
										  new SqlParameter("@numbers",SqlDbType.NVarChar,50),
										  new SqlParameter("@myname",SqlDbType.NVarChar,10),
                                          new SqlParameter("@mailID",SqlDbType.Int),
										  new SqlParameter("@errornum",SqlDbType.Int),
                                          new SqlParameter("@result",SqlDbType.Bit)};
            parameters[0].Value = model.custid;
            parameters[1].Value = model.contactmanid;
            parameters[2].Value = model.userid;
            parameters[3].Value = model.contents;
            parameters[4].Value = model.contactype;
            parameters[5].Value = model.objectid;
            parameters[6].Value = model.objectype;
            parameters[7].Value = model.stepid;
            parameters[8].Value = model.numbers;
            parameters[9].Value = model.myname;
            parameters[10].Value = mailID;
            // errorID is sent as @errornum, so the procedure receives the error value under that
            // name.
            parameters[11].Value = errorID;
            // result is sent as a Bit, true or false for this one send.
            parameters[12].Value = result;
            return SQLHelper.RunQuery("UP_u_AddMailInfo", parameters);
        }
        #endregion  ∑Ω∑®
		#region 
        /// <summary>
        /// Õ®π˝”√ªß–≈œ¢£¨ªÒ»°¡ÀΩÒ»’£¨±æ÷‹£¨◊‹÷‹µƒ◊‹ ˝
        /// </summary>
        /// <param name="strsql"></param>
        /// <returns></returns>
        public int GetEmailCountByUserId(string strsql)
        {
            // Runs strsql exactly as given and unboxes the single result; a null result throws
            // NullReferenceException, and a non-int result such as a long throws
            // InvalidCastException.
            return (int) SQLHelper.GetSingle(strsql);
        }
		#endregion 
	}
}
