using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class Win32_PerfRawData_UGatherer_SearchGathererProjects
	{		
		/// <summary>
		/// Management Object 
		/// </summary>
		public ManagementObject ManagementObject
		{
		    get ; set ;
		}
		 
		/// <summary>
		///Read Access to the property "AccessedFileRate".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is operations per second </para>
		///<para> This counter displays the number of times per second the iterator 
		///</para>
		///</summary>
		public UInt32? AccessedFileRate
		{
			get { return ManagementObject["AccessedFileRate"] as UInt32?; }
			set { ManagementObject["AccessedFileRate"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "AccessedFiles".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is n/a </para>
		///<para> This counter displays the total number of times the iterator 
		///</para>
		///</summary>
		public UInt32? AccessedFiles
		{
			get { return ManagementObject["AccessedFiles"] as UInt32?; }
			set { ManagementObject["AccessedFiles"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "AdaptiveCrawlErrors".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is n/a </para>
		///<para> This counter displays the number of crawl errors for the 
		///</para>
		///</summary>
		public UInt32? AdaptiveCrawlErrors
		{
			get { return ManagementObject["AdaptiveCrawlErrors"] as UInt32?; }
			set { ManagementObject["AdaptiveCrawlErrors"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "Caption".
		///<para>Data type: String.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is n/a </para>
		///<para>
		///</para>
		///</summary>
		public string Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "ChangedDocuments".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is cumulative count </para>
		///<para> This counter displays the total number of times the item state has 
		///</para>
		///</summary>
		public UInt32? ChangedDocuments
		{
			get { return ManagementObject["ChangedDocuments"] as UInt32?; }
			set { ManagementObject["ChangedDocuments"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "Crawlsinprogress".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is N/A </para>
		///<para> This counter returns one whenever a content crawl is in progress
		///</para>
		///</summary>
		public UInt32? Crawlsinprogress
		{
			get { return ManagementObject["Crawlsinprogress"] as UInt32?; }
			set { ManagementObject["Crawlsinprogress"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "DelayedDocuments".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is operations </para>
		///<para> This counter displays the number of documents that were not returned because of a busy signal
		///</para>
		///</summary>
		public UInt32? DelayedDocuments
		{
			get { return ManagementObject["DelayedDocuments"] as UInt32?; }
			set { ManagementObject["DelayedDocuments"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "Description".
		///<para>Data type: String.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is n/a </para>
		///<para>
		///</para>
		///</summary>
		public string Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "DocumentAdditions".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is operations per second </para>
		///<para> This counter displays a count of the number of documents added to the index
		///</para>
		///</summary>
		public UInt32? DocumentAdditions
		{
			get { return ManagementObject["DocumentAdditions"] as UInt32?; }
			set { ManagementObject["DocumentAdditions"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "DocumentAddRate".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is operations per second </para>
		///<para> This counter is the number of new documents added to the index for 
		///</para>
		///</summary>
		public UInt32? DocumentAddRate
		{
			get { return ManagementObject["DocumentAddRate"] as UInt32?; }
			set { ManagementObject["DocumentAddRate"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "DocumentDeleteRate".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is operations per second </para>
		///<para> This counter is the number of documents deleted from the index per
		///</para>
		///</summary>
		public UInt32? DocumentDeleteRate
		{
			get { return ManagementObject["DocumentDeleteRate"] as UInt32?; }
			set { ManagementObject["DocumentDeleteRate"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "DocumentDeletes".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is operations per second </para>
		///<para> This counter is the number of documents that are no longer in 
		///</para>
		///</summary>
		public UInt32? DocumentDeletes
		{
			get { return ManagementObject["DocumentDeletes"] as UInt32?; }
			set { ManagementObject["DocumentDeletes"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "DocumentModifies".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is operations per second </para>
		///<para> This counter displays a count of the number of documents modified in 
		///</para>
		///</summary>
		public UInt32? DocumentModifies
		{
			get { return ManagementObject["DocumentModifies"] as UInt32?; }
			set { ManagementObject["DocumentModifies"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "DocumentModifiesRate".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is operations per second </para>
		///<para> This counter is the number of documents in that have been modified
		///</para>
		///</summary>
		public UInt32? DocumentModifiesRate
		{
			get { return ManagementObject["DocumentModifiesRate"] as UInt32?; }
			set { ManagementObject["DocumentModifiesRate"] = value; }        
		}
		 
		/// <summary>
		///Read Access to the property "DocumentMoveandRenameRate".
		///<para>Data type: UInt32.</para>
		///<para>Source: N/A</para>
		///<para> Range N/A </para>
		///<para> Units is operations per second </para>
		///<para> This counter is an instantaneous count of the number of documents 
		///</para>
		///</summary>
		public UInt32? DocumentMoveandRenameRate
		{
			get { return ManagementObject["DocumentMoveandRenameRate"] as UInt32?; }
			set { ManagementObject["DocumentMoveandRenameRate"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "DocumentMovesPerRenames".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is N/A </para>
		/// <para> This counter is the ratio of document moves observed and the 
		/// </para>
		/// </summary>
		public UInt32? DocumentMovesPerRenames
		{
			get { return ManagementObject["DocumentMovesPerRenames"] as UInt32?; }
			set { ManagementObject["DocumentMovesPerRenames"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "DocumentsInProgress".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter is the number of documents being gathered for the 
		/// </para>
		/// </summary>
		public UInt32? DocumentsInProgress
		{
			get { return ManagementObject["DocumentsInProgress"] as UInt32?; }
			set { ManagementObject["DocumentsInProgress"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "DocumentsOnHold".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter is the number of documents on hold to enforce the 
		/// </para>
		/// </summary>
		public UInt32? DocumentsOnHold
		{
			get { return ManagementObject["DocumentsOnHold"] as UInt32?; }
			set { ManagementObject["DocumentsOnHold"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "ErrorRate".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is crawl errors per second </para>
		/// <para> This counter displays the rate of crawl errors for the gatherer 
		/// </para>
		/// </summary>
		public UInt32? ErrorRate
		{
			get { return ManagementObject["ErrorRate"] as UInt32?; }
			set { ManagementObject["ErrorRate"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "FileErrors".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter displays the total number of times one or more item 
		/// </para>
		/// </summary>
		public UInt32? FileErrors
		{
			get { return ManagementObject["FileErrors"] as UInt32?; }
			set { ManagementObject["FileErrors"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "FileErrorsRate".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is n/a </para>
		/// <para> This counter displays the number of times an item state failed to 
		/// </para>
		/// </summary>
		public UInt32? FileErrorsRate
		{
			get { return ManagementObject["FileErrorsRate"] as UInt32?; }
			set { ManagementObject["FileErrorsRate"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "FilteredOffice".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is N/A </para>
		/// <para> This counter displays the number of documents processed that 
		/// </para>
		/// </summary>
		public UInt32? FilteredOffice
		{
			get { return ManagementObject["FilteredOffice"] as UInt32?; }
			set { ManagementObject["FilteredOffice"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "FilteredOfficeRate".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations per second </para>
		/// <para> This counter displays the rate at which documents of type Microsoft(R) 
		/// </para>
		/// </summary>
		public UInt32? FilteredOfficeRate
		{
			get { return ManagementObject["FilteredOfficeRate"] as UInt32?; }
			set { ManagementObject["FilteredOfficeRate"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "FilteredText".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is N/A </para>
		/// <para> This counter displays the number of documents that were not processed
		/// </para>
		/// </summary>
		public UInt32? FilteredText
		{
			get { return ManagementObject["FilteredText"] as UInt32?; }
			set { ManagementObject["FilteredText"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "FilteredTextRate".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations per second </para>
		/// <para> This counter displays the rate at which documents that were not 
		/// </para>
		/// </summary>
		public UInt32? FilteredTextRate
		{
			get { return ManagementObject["FilteredTextRate"] as UInt32?; }
			set { ManagementObject["FilteredTextRate"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "FilteringDocuments".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is documents (operations) </para>
		/// <para> This counter displays the number of documents in the filtering stage.
		/// </para>
		/// </summary>
		public UInt32? FilteringDocuments
		{
			get { return ManagementObject["FilteringDocuments"] as UInt32?; }
			set { ManagementObject["FilteringDocuments"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "Frequency_Object".
		/// <para>Data type: UInt64.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is counter/time.</para>
		/// <para>
		/// </para>
		/// </summary>
		public UInt64? Frequency_Object
		{
			get { return ManagementObject["Frequency_Object"] as UInt64?; }
			set { ManagementObject["Frequency_Object"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "Frequency_PerfTime".
		/// <para>Data type: UInt64.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is counter/time.</para>
		/// <para>
		/// </para>
		/// </summary>
		public UInt64? Frequency_PerfTime
		{
			get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "Frequency_Sys100NS".
		/// <para>Data type: UInt64.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is counter/time.</para>
		/// <para>
		/// </para>
		/// </summary>
		public UInt64? Frequency_Sys100NS
		{
			get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "GathererPausedFlag".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is n/a </para>
		/// <para> When the gatherer is paused, this counter is set to 1, and when the
		/// </para>
		/// </summary>
		public UInt32? GathererPausedFlag
		{
			get { return ManagementObject["GathererPausedFlag"] as UInt32?; }
			set { ManagementObject["GathererPausedFlag"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "HistoryRecoveryProgress".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter is used to track the number of documents in the gatherer
		/// </para>
		/// </summary>
		public UInt32? HistoryRecoveryProgress
		{
			get { return ManagementObject["HistoryRecoveryProgress"] as UInt32?; }
			set { ManagementObject["HistoryRecoveryProgress"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "IncrementalCrawls".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter displays the number of incremental crawls of the item
		/// </para>
		/// </summary>
		public UInt32? IncrementalCrawls
		{
			get { return ManagementObject["IncrementalCrawls"] as UInt32?; }
			set { ManagementObject["IncrementalCrawls"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "IteratingHistoryInProgressFlag".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter is 1 while the item database is being crawled to track
		/// </para>
		/// </summary>
		public UInt32? IteratingHistoryInProgressFlag
		{
			get { return ManagementObject["IteratingHistoryInProgressFlag"] as UInt32?; }
			set { ManagementObject["IteratingHistoryInProgressFlag"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "Name".
		/// <para>Data type: String.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is n/a </para>
		/// <para>
		/// </para>
		/// </summary>
		public string Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "NotModified".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations per second </para>
		/// <para> This counter displays the number of documents that were not updated
		/// </para>
		/// </summary>
		public UInt32? NotModified
		{
			get { return ManagementObject["NotModified"] as UInt32?; }
			set { ManagementObject["NotModified"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "ProcessedDocuments".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is n/a </para>
		/// <para> This counter displays the total number of documents processed by 
		/// </para>
		/// </summary>
		public UInt32? ProcessedDocuments
		{
			get { return ManagementObject["ProcessedDocuments"] as UInt32?; }
			set { ManagementObject["ProcessedDocuments"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "ProcessedDocumentsRate".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is cumulative count </para>
		/// <para> This counter displays the total number of times the item state has 
		/// </para>
		/// </summary>
		public UInt32? ProcessedDocumentsRate
		{
			get { return ManagementObject["ProcessedDocumentsRate"] as UInt32?; }
			set { ManagementObject["ProcessedDocumentsRate"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "RecoveryInProgressFlag".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is counter </para>
		/// <para> When the item database crawl status is new or running, this counter
		/// </para>
		/// </summary>
		public UInt32? RecoveryInProgressFlag
		{
			get { return ManagementObject["RecoveryInProgressFlag"] as UInt32?; }
			set { ManagementObject["RecoveryInProgressFlag"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "Retries".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter displays the number of attempts to fetch documents 
		/// </para>
		/// </summary>
		public UInt32? Retries
		{
			get { return ManagementObject["Retries"] as UInt32?; }
			set { ManagementObject["Retries"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "RetriesRate".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is N/A </para>
		/// <para> This counter displays the number of retries per second.
		/// </para>
		/// </summary>
		public UInt32? RetriesRate
		{
			get { return ManagementObject["RetriesRate"] as UInt32?; }
			set { ManagementObject["RetriesRate"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "StartedDocuments".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations (documents) </para>
		/// <para> This counter displays the number of documents entering the 
		/// </para>
		/// </summary>
		public UInt32? StartedDocuments
		{
			get { return ManagementObject["StartedDocuments"] as UInt32?; }
			set { ManagementObject["StartedDocuments"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "StatusError".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter displays the number of times a Protocol Handler or a 
		/// </para>
		/// </summary>
		public UInt32? StatusError
		{
			get { return ManagementObject["StatusError"] as UInt32?; }
			set { ManagementObject["StatusError"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "StatusSuccess".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is accesses </para>
		/// <para> This counter displays the number of times a Protocol Handler or a 
		/// </para>
		/// </summary>
		public UInt32? StatusSuccess
		{
			get { return ManagementObject["StatusSuccess"] as UInt32?; }
			set { ManagementObject["StatusSuccess"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "SuccessRate".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is accesses per second </para>
		/// <para> This counter displays the number of times a Protocol Handler or a 
		/// </para>
		/// </summary>
		public UInt32? SuccessRate
		{
			get { return ManagementObject["SuccessRate"] as UInt32?; }
			set { ManagementObject["SuccessRate"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "Timestamp_Object".
		/// <para>Data type: UInt64.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is counter/time</para>
		/// <para>
		/// </para>
		/// </summary>
		public UInt64? Timestamp_Object
		{
			get { return ManagementObject["Timestamp_Object"] as UInt64?; }
			set { ManagementObject["Timestamp_Object"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "Timestamp_PerfTime".
		/// <para>Data type: UInt64.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is counter/time.</para>
		/// <para>
		/// </para>
		/// </summary>
		public UInt64? Timestamp_PerfTime
		{
			get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "Timestamp_Sys100NS".
		/// <para>Data type: UInt64.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is counter/time.</para>
		/// <para>
		/// </para>
		/// </summary>
		public UInt64? Timestamp_Sys100NS
		{
			get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "UniqueDocuments".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter displays the total number of unique documents added 
		/// </para>
		/// </summary>
		public UInt32? UniqueDocuments
		{
			get { return ManagementObject["UniqueDocuments"] as UInt32?; }
			set { ManagementObject["UniqueDocuments"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "URLsinHistory".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations per second </para>
		/// <para> This counter displays the number of URLs found in the item database
		/// </para>
		/// </summary>
		public UInt32? URLsinHistory
		{
			get { return ManagementObject["URLsinHistory"] as UInt32?; }
			set { ManagementObject["URLsinHistory"] = value; }        
		}
		 
		/// <summary>
		/// Read Access to the property "WaitingDocuments".
		/// <para>Data type: UInt32.</para>
		/// <para>Source: N/A</para>
		/// <para> Range N/A </para>
		/// <para> Units is operations </para>
		/// <para> This counter displays the number of documents waiting to be 
		/// </para>
		/// </summary>
		public UInt32? WaitingDocuments
		{
			get { return ManagementObject["WaitingDocuments"] as UInt32?; }
			set { ManagementObject["WaitingDocuments"] = value; }        
		}


		public Win32_PerfRawData_UGatherer_SearchGathererProjects(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns a collection of Win32_PerfRawData_UGatherer_SearchGathererProjects instances from the computer or specified computer.
		/// </summary>
		/// <param name="computerName">Name of computer to get the instances from. Empty or "." implies current computer.</param>
		/// <param name="filter">The condition part of a WQL string. May be empty.</param>
		/// <param name="connectTimeout">Amount of minutes we want to connect before operation times out.</param>
		/// <returns>List of Win32_PerfRawData_UGatherer_SearchGathererProjects instances.</returns>
		public static IList<Win32_PerfRawData_UGatherer_SearchGathererProjects> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var col = new List<Win32_PerfRawData_UGatherer_SearchGathererProjects>();

			var scope = new ManagementScope("\\\\" + (string.IsNullOrEmpty(computerName) ? "." : computerName) + @"\root\cimv2");
			scope.Connect();

			string wql = "select * from Win32_PerfRawData_UGatherer_SearchGathererProjects";

			if (!string.IsNullOrEmpty(filter))
				wql += " where " + filter;

			var query = new ObjectQuery(wql);
			
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
						
				// Amount of minutes we should wait for the operation to complete
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				using (var results = searcher.Get())
				{
					foreach (ManagementObject obj in results)
					{
						col.Add(new Win32_PerfRawData_UGatherer_SearchGathererProjects(obj));
					}
				}
			}
			return col;
		}
	}
}
