/*
 * Initial migration for UnifiedWriteFilterContext: it creates the write-filter profile table that
 * UnifiedWriteFilterProfileModel maps to, with an auto-incrementing integer key, the profile Guid and
 * the serialized profile, and drops the table on rollback.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Obvilix.KioskManager.ConsoleExtension.Services;
using System;

namespace Obvilix.KioskManager.ConsoleExtension.Migrations
{
    [DbContext(typeof(UnifiedWriteFilterContext))]
    [Migration("20220609140836_InitUnifiedWriteFilter")]
    public class InitUnifiedWriteFilter : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "KM_UnifiedWriteFilterProfiles",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ProfileID = table.Column<Guid>(nullable: false),
                    SerializedProfile = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KM_UnifiedWriteFilterProfiles", x => x.ID);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "KM_UnifiedWriteFilterProfiles");
        }
    }
}
