/*
 * Holds one stage row: the constructor takes twenty raw strings, trims the three text columns and
 * parses the other seventeen into int or float fields, logging a Unity error for any value that
 * fails to parse. After that the row is read back only as strings, either by position through the
 * indexer and GetStringDataByIndex or by column name through GetStringData. Both lookups use the
 * same column order as the constructor parameters. Length reports that column count so callers can
 * loop over positions 0 to 19, and ToString joins every column into one text line.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace GoogleFu{
/// <summary>
/// Marked Serializable so that Unity can serialize the public fields below along with whatever
/// object holds this row.
/// </summary>
[Serializable]
public class StageRow : IGoogleFuRow{
	/// <summary>
	/// The field order matches the constructor parameters and the index cases in
	/// GetStringDataByIndex, from 0 for _id to 19 for _stagetalkid.
	/// </summary>
	public string _id ;
	public int _stagenum ;
	public int _backgroundnum ;
	public int _exchangecoinlv1 ;
	public int _exchangecoinlv2 ;
	public int _karmarewardcoin ;
	public string _bossid ;
	public float _totaldps ;
	public float _totalbossdps ;
	public float _multdps ;
	public float _multhp ;
	public float _additionaldps ;
	public float _friendshp ;
	public float _bosstime ;
	public float _time ;
	public int _rewardcoin ;
	public int _bossrewardcoin ;
	public float _bossrewardsoulstonepercent ;
	public int _rewardexp ;
	public string _stagetalkid ;
	static private Dictionary< string, int > _columnIndices = null ;
	/// <summary>
	/// A failed parse does not throw; it leaves that field at its default of 0 or 0f and writes one
	/// error line. For example, a stagenum of "12a" gives _stagenum 0 and logs "Failed To Convert
	/// stagenum string: 12a to int". The id, bossid and stagetalkid arguments must not be null,
	/// because Trim is called on them.
	/// </summary>
	public StageRow( string __id , string __stagenum , string __backgroundnum , string __exchangecoinlv1 , string __exchangecoinlv2 , string __karmarewardcoin , string __bossid , string __totaldps , string __totalbossdps , string __multdps , string __multhp , string __additionaldps , string __friendshp , string __bosstime , string __time , string __rewardcoin , string __bossrewardcoin , string __bossrewardsoulstonepercent , string __rewardexp , string __stagetalkid  ){
		_id = __id.Trim();
		int intstagenum;
		// int.TryParse accepts surrounding whitespace and a sign but no decimal point, so "12.5"
		// fails and leaves _stagenum at 0.
		if( int.TryParse( __stagenum , out intstagenum ) ){
			_stagenum = intstagenum;
		}else{
			Debug.LogError("Failed To Convert stagenum string: " + __stagenum + " to int");
		}
		int intbackgroundnum;
		if( int.TryParse( __backgroundnum , out intbackgroundnum ) ){
			_backgroundnum = intbackgroundnum;
		}else{
			Debug.LogError("Failed To Convert backgroundnum string: " + __backgroundnum + " to int");
		}
		int intexchangecoinlv1;
		if( int.TryParse( __exchangecoinlv1 , out intexchangecoinlv1 ) ){
			_exchangecoinlv1 = intexchangecoinlv1;
		}else{
			Debug.LogError("Failed To Convert exchangecoinlv1 string: " + __exchangecoinlv1 + " to int");
		}
		int intexchangecoinlv2;
		if( int.TryParse( __exchangecoinlv2 , out intexchangecoinlv2 ) ){
			_exchangecoinlv2 = intexchangecoinlv2;
		}else{
			Debug.LogError("Failed To Convert exchangecoinlv2 string: " + __exchangecoinlv2 + " to int");
		}
		int intkarmarewardcoin;
		if( int.TryParse( __karmarewardcoin , out intkarmarewardcoin ) ){
			_karmarewardcoin = intkarmarewardcoin;
		}else{
			Debug.LogError("Failed To Convert karmarewardcoin string: " + __karmarewardcoin + " to int");
		}
		_bossid = __bossid.Trim();
		float floattotaldps;
		// float.TryParse reads the text with the current culture, so whether "1.5" or "1,5" parses
		// depends on the culture the game runs under.
		if( float.TryParse( __totaldps , out floattotaldps ) ){
			_totaldps = floattotaldps;
		}else{
			Debug.LogError("Failed To Convert totaldps string: " + __totaldps + " to float");
		}
		float floattotalbossdps;
		if( float.TryParse( __totalbossdps , out floattotalbossdps ) ){
			_totalbossdps = floattotalbossdps;
		}else{
			Debug.LogError("Failed To Convert totalbossdps string: " + __totalbossdps + " to float");
		}
		float floatmultdps;
		if( float.TryParse( __multdps , out floatmultdps ) ){
			_multdps = floatmultdps;
		}else{
			Debug.LogError("Failed To Convert multdps string: " + __multdps + " to float");
		}
		float floatmulthp;
		if( float.TryParse( __multhp , out floatmulthp ) ){
			_multhp = floatmulthp;
		}else{
			Debug.LogError("Failed To Convert multhp string: " + __multhp + " to float");
		}
		float floatadditionaldps;
		if( float.TryParse( __additionaldps , out floatadditionaldps ) ){
			_additionaldps = floatadditionaldps;
		}else{
			Debug.LogError("Failed To Convert additionaldps string: " + __additionaldps + " to float");
		}
		float floatfriendshp;
		if( float.TryParse( __friendshp , out floatfriendshp ) ){
			_friendshp = floatfriendshp;
		}else{
			Debug.LogError("Failed To Convert friendshp string: " + __friendshp + " to float");
		}
		float floatbosstime;
		if( float.TryParse( __bosstime , out floatbosstime ) ){
			_bosstime = floatbosstime;
		}else{
			Debug.LogError("Failed To Convert bosstime string: " + __bosstime + " to float");
		}
		float floattime;
		if( float.TryParse( __time , out floattime ) ){
			_time = floattime;
		}else{
			Debug.LogError("Failed To Convert time string: " + __time + " to float");
		}
		int intrewardcoin;
		if( int.TryParse( __rewardcoin , out intrewardcoin ) ){
			_rewardcoin = intrewardcoin;
		}else{
			Debug.LogError("Failed To Convert rewardcoin string: " + __rewardcoin + " to int");
		}
		int intbossrewardcoin;
		if( int.TryParse( __bossrewardcoin , out intbossrewardcoin ) ){
			_bossrewardcoin = intbossrewardcoin;
		}else{
			Debug.LogError("Failed To Convert bossrewardcoin string: " + __bossrewardcoin + " to int");
		}
		float floatbossrewardsoulstonepercent;
		if( float.TryParse( __bossrewardsoulstonepercent , out floatbossrewardsoulstonepercent ) ){
			_bossrewardsoulstonepercent = floatbossrewardsoulstonepercent;
		}else{
			Debug.LogError("Failed To Convert bossrewardsoulstonepercent string: " + __bossrewardsoulstonepercent + " to float");
		}
		int intrewardexp;
		if( int.TryParse( __rewardexp , out intrewardexp ) ){
			_rewardexp = intrewardexp;
		}else{
			Debug.LogError("Failed To Convert rewardexp string: " + __rewardexp + " to int");
		}
		_stagetalkid = __stagetalkid.Trim();
	}
	/// <summary>
	/// The fixed 20 must equal the number of index cases and constructor columns, so adding a
	/// column means updating the constructor, both lookup switches, ToString and this count
	/// together.
	/// </summary>
	public int Length {
		get {
			return 20;
		}
	}
	/// <summary>
	/// The indexer is read-only and returns exactly what GetStringDataByIndex returns, including an
	/// empty string for an index that matches no column.
	/// </summary>
	public string this[int i] {
		 get { 
			return GetStringDataByIndex(i);
		} 
	}
		
	/// <summary>
	/// An index outside 0 to 19 matches no case and returns string.Empty rather than throwing.
	/// Numeric fields are turned back into text with the current culture, so a value stored as 2.5f
	/// may come back as "2,5". A value that failed to parse comes back as "0".
	/// </summary>
	public string GetStringDataByIndex(int index){
		string ret = string.Empty;
		switch( index ){
		case 0: 
			ret =_id.ToString();
			break;
		case 1: 
			ret =_stagenum.ToString();
			break;
		case 2: 
			ret =_backgroundnum.ToString();
			break;
		case 3: 
			ret =_exchangecoinlv1.ToString();
			break;
		case 4: 
			ret =_exchangecoinlv2.ToString();
			break;
		case 5: 
			ret =_karmarewardcoin.ToString();
			break;
		case 6: 
			ret =_bossid.ToString();
			break;
		case 7: 
			ret =_totaldps.ToString();
			break;
		case 8: 
			ret =_totalbossdps.ToString();
			break;
		case 9: 
			ret =_multdps.ToString();
			break;
		case 10: 
			ret =_multhp.ToString();
			break;
		case 11: 
			ret =_additionaldps.ToString();
			break;
		case 12: 
			ret =_friendshp.ToString();
			break;
		case 13: 
			ret =_bosstime.ToString();
			break;
		case 14: 
			ret =_time.ToString();
			break;
		case 15: 
			ret =_rewardcoin.ToString();
			break;
		case 16: 
			ret =_bossrewardcoin.ToString();
			break;
		case 17: 
			ret =_bossrewardsoulstonepercent.ToString();
			break;
		case 18: 
			ret =_rewardexp.ToString();
			break;
		case 19: 
			ret =_stagetalkid.ToString();
			break;
		}
		return ret;
	}
	public string GetStringData(string colID){
		string ret= string.Empty;
		// The column name is lowercased first, so "StageNum" and "stagenum" both match the
		// stagenum case. An unknown name returns string.Empty, and a null colID throws when
		// ToLower is called.
		switch( colID.ToLower() ){
		case "id": 
			ret =_id.ToString();
			break;
		case "stagenum": 
			ret =_stagenum.ToString();
			break;
		case "backgroundnum": 
			ret =_backgroundnum.ToString();
			break;
		case "exchangecoinlv1": 
			ret =_exchangecoinlv1.ToString();
			break;
		case "exchangecoinlv2": 
			ret =_exchangecoinlv2.ToString();
			break;
		case "karmarewardcoin": 
			ret =_karmarewardcoin.ToString();
			break;
		case "bossid": 
			ret =_bossid.ToString();
			break;
		case "totaldps": 
			ret =_totaldps.ToString();
			break;
		case "totalbossdps": 
			ret =_totalbossdps.ToString();
			break;
		case "multdps": 
			ret =_multdps.ToString();
			break;
		case "multhp": 
			ret =_multhp.ToString();
			break;
		case "additionaldps": 
			ret =_additionaldps.ToString();
			break;
		case "friendshp": 
			ret =_friendshp.ToString();
			break;
		case "bosstime": 
			ret =_bosstime.ToString();
			break;
		case "time": 
			ret =_time.ToString();
			break;
		case "rewardcoin": 
			ret =_rewardcoin.ToString();
			break;
		case "bossrewardcoin": 
			ret =_bossrewardcoin.ToString();
			break;
		case "bossrewardsoulstonepercent": 
			ret =_bossrewardsoulstonepercent.ToString();
			break;
		case "rewardexp": 
			ret =_rewardexp.ToString();
			break;
		case "stagetalkid": 
			ret =_stagetalkid.ToString();
			break;
		}
		return ret;
	}
	/// <summary>
	/// Each column is appended as "{name : value} ", so a row might begin "{id : s1} {stagenum : 3}
	/// " and the result always ends with a trailing space.
	/// </summary>
	public override string ToString ()
	{ 
		string strRet = string.Empty;
		strRet += "{id : " + _id.ToString() + "} ";
		strRet += "{stagenum : " + _stagenum.ToString() + "} ";
		strRet += "{backgroundnum : " + _backgroundnum.ToString() + "} ";
		strRet += "{exchangecoinlv1 : " + _exchangecoinlv1.ToString() + "} ";
		strRet += "{exchangecoinlv2 : " + _exchangecoinlv2.ToString() + "} ";
		strRet += "{karmarewardcoin : " + _karmarewardcoin.ToString() + "} ";
		strRet += "{bossid : " + _bossid.ToString() + "} ";
		strRet += "{totaldps : " + _totaldps.ToString() + "} ";
		strRet += "{totalbossdps : " + _totalbossdps.ToString() + "} ";
		strRet += "{multdps : " + _multdps.ToString() + "} ";
		strRet += "{multhp : " + _multhp.ToString() + "} ";
		strRet += "{additionaldps : " + _additionaldps.ToString() + "} ";
		strRet += "{friendshp : " + _friendshp.ToString() + "} ";
		strRet += "{bosstime : " + _bosstime.ToString() + "} ";
		strRet += "{time : " + _time.ToString() + "} ";
		strRet += "{rewardcoin : " + _rewardcoin.ToString() + "} ";
		strRet += "{bossrewardcoin : " + _bossrewardcoin.ToString() + "} ";
		strRet += "{bossrewardsoulstonepercent : " + _bossrewardsoulstonepercent.ToString() + "} ";
		strRet += "{rewardexp : " + _rewardexp.ToString() + "} ";
		strRet += "{stagetalkid : " + _stagetalkid.ToString() + "} ";
		return strRet;  
	} 
}
}
