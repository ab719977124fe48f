/*
 * Result record for one command: its name, verdict, progress state, optional ERR code and byte
 * payload, which can be reset in place with Init or copied with Clone.
 */
using System;

namespace ITEMS
{
	[Serializable]
	public class ERR
	{
		public NO no;

		public ERR()
		{
		}

		public ERR(NO no)
		{
			this.no = no;
		}

		/// <summary>
		/// ABORT to OPEN run 100 to 107, CAREER_SENSE_NG to DOUBLE_MESS run 110 to 122, and
		/// EXCEPTION_ERR stands alone at 200.
		/// </summary>
		public enum NO
		{
			ABORT = 100,
			RTS = 101,
			TIMEUP,
			BCC,
			LENGTH,
			FORMAT,
			CTS,
			OPEN,
			CAREER_SENSE_NG = 110,
			SOKAN_SENSE_NG,
			LENGTH_NG,
			UNDEFINED,
			UNDEFINED_ID,
			ER01,
			ER02,
			ER03,
			ER04,
			ER05,
			ER0X,
			PROCESSING,
			DOUBLE_MESS,
			EXCEPTION_ERR = 200
		}
	}

	[Serializable]
	public class R_ITEM : ICloneable
	{
		private ITEM.ST mSt;

		private ITEM.JUDG mJudg;

		private ERR mErr;

		private byte[] data;

		public string cmdName;

		public ERR Err
		{
			get { return mErr; }
			set { mErr = value; }
		}

		public ITEM.ST St
		{
			get { return mSt; }
			set { mSt = value; }
		}

		public ITEM.JUDG Judg
		{
			get { return mJudg; }
			set { mJudg = value; }
		}

		public byte[] Data
		{
			get { return data; }
			set { data = value; }
		}

		public R_ITEM(string cmdName, ITEM.JUDG judg, ITEM.ST st, ERR err)
		{
			this.cmdName = cmdName;
			mJudg = judg;
			mSt = st;
			mErr = err;
			// Data begins as an empty array, so its Length is 0 until a payload is assigned.
			Data = new byte[0];
		}

		/// <summary>
		/// Shallow copy: the new item shares the source's ERR object and Data array, so changing
		/// bytes in one item's array shows in the other, and Clone returns exactly this.
		/// </summary>
		public R_ITEM(R_ITEM rItem)
		{
			cmdName = rItem.cmdName;
			mJudg = rItem.Judg;
			mSt = rItem.St;
			mErr = rItem.Err;
			Data = rItem.Data;
		}

		public void Init()
		{
			St = ITEM.ST.NULL;
			mJudg = ITEM.JUDG.NULL;
			Err = null;
			Data = new byte[0];
			cmdName = "";
		}

		public object Clone()
		{
			return new R_ITEM(this);
		}
	}
}
