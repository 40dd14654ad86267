/*
 * Public static strings giving the app's package id, display title and store-search link.
 */
using UnityEngine;

public class Adpack {

	
	public static string PACKAGE_NAME = "com.example.black.shopping.fun";
	public static string GAME_FULLNAME = "Black Friday Shopping Fun";
	public static string MORE_APPS_URL = "market://search?q=pub: Sample Publisher";
	
}
