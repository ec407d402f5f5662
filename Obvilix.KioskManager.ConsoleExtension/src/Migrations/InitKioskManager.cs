/*
 * Initial migration for KioskManagerContext: it creates the kiosk profile table with an
 * auto-incrementing integer key and two nullable text columns, and drops the table on rollback.
 * BuildTargetModel records the model as it stands once this migration is applied.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Obvilix.KioskManager.ConsoleExtension.Services;

namespace Obvilix.KioskManager.ConsoleExtension.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to KioskManagerContext, so only that context's
    /// MigrateAsync applies it; the Migration id orders it among that context's migrations.
    /// </summary>
    [DbContext(typeof(KioskManagerContext))]
    [Migration("20220609140835_InitKioskManager")]
    public class InitKioskManager : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.EnsureSchema(
                name: "KM");

            // The Sqlite:Autoincrement annotation on ID makes SQLite create the key with
            // AUTOINCREMENT, so IDs of deleted rows are not handed out again.
            migrationBuilder.CreateTable(
                name: "KioskManagerProfiles",
                schema: "KM",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(nullable: true),
                    SerializedProfile = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_KioskManagerProfiles", x => x.ID);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes only the table; the schema ensured in Up is left in place.
            migrationBuilder.DropTable(
                name: "KioskManagerProfiles",
                schema: "KM");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasDefaultSchema("KM")
                .HasAnnotation("ProductVersion", "3.1.23");

            modelBuilder.Entity("Obvilix.KioskManager.ConsoleExtension.Services.KioskManagerProfileModel", b =>
                {
                    // ValueGeneratedOnAdd matches the autoincrement column, so Entity Framework
                    // leaves ID unset on insert and reads back the value SQLite assigns.
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<string>("SerializedProfile")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.ToTable("KioskManagerProfiles");
                });
        }
    }
}
